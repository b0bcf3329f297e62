using System;
using System.Collections.Generic;

namespace BatchCapture
{
    /// <summary>
    /// A vehicle on the wheel-torque screen. Axles run top to bottom (3 steer, 1 single, 2 double);
    /// its wheels are numbered row by row, and each wheel has its axle type, stud count and the
    /// model's torque limits.
    /// </summary>
    internal class Vehicle
    {
        public string Vin;
        public string Registration;
        public string Model;
        public bool InnerWheels;
        public List<int> Axles = new List<int>();
        public List<int> WheelTypes = new List<int>();
        public List<int> StudsCnt = new List<int>();
        public List<double> TLow = new List<double>();
        public List<double> TNom = new List<double>();
        public List<double> THigh = new List<double>();
        public TorqueUnits Units;
        public double AngleMin;
        public double AngleMax;

        /// <param name="studs">Studs per axle.</param>
        public Vehicle(string vin, string registration, string model, List<int> axles, bool innerWheels, List<int> studs,
            double low, double nom, double high, TorqueUnits units, double angleMin, double angleMax)
        {
            Vin = vin;
            Registration = registration;
            Model = model;
            Axles = axles;
            InnerWheels = innerWheels;
            Units = units;
            AngleMin = angleMin;
            AngleMax = angleMax;
            for (int row = 0; row < axles.Count; row++)
            {
                foreach (int position in Positions(row))
                {
                    WheelTypes.Add(axles[row]);
                    StudsCnt.Add(studs[row]);
                    TLow.Add(low);
                    TNom.Add(nom);
                    THigh.Add(high);
                }
            }
        }

        /// <summary>
        /// The grid columns (0-3) that hold a wheel on this row: 0 and 3 are the outer wheels, 1 and 2
        /// the inner wheels of a double axle when inner wheels are enabled.
        /// </summary>
        public int[] Positions(int axle)
        {
            return Axles[axle] == 2 && InnerWheels ? new[] { 0, 1, 2, 3 } : new[] { 0, 3 };
        }

        /// <summary>The wheel index of a row and column, or -1 when no wheel is there.</summary>
        public int ConvertToWheelRes(int axle, int position)
        {
            int index = Array.IndexOf(Positions(axle), position);
            if (index < 0)
            {
                return -1;
            }
            for (int row = 0; row < axle; row++)
            {
                index += Positions(row).Length;
            }
            return index;
        }

        /// <summary>The row and column of a wheel index.</summary>
        public int[] ConvertToWheelRes(int index)
        {
            for (int row = 0; row < Axles.Count; row++)
            {
                int[] positions = Positions(row);
                if (index < positions.Length)
                {
                    return new[] { row, positions[index] };
                }
                index -= positions.Length;
            }
            return null;
        }

        /// <summary>The zero-based hub of a row and column: two hubs per axle, left then right.</summary>
        public int Currentwheel_Loc(int axle, int position)
        {
            return 2 * axle + (position < 2 ? 0 : 1);
        }
    }
}
