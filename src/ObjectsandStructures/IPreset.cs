/*
 * Base preset: minimum, nominal, maximum and reference torque, angle limits with an AngleEnabled
 * flag, units and a name. PropertyChanged supports data binding, and ToMessageString and ToString
 * give text forms.
 */
using System.ComponentModel;

namespace BatchCapture.ObjectsandStructures
{
    public interface IPreset
    {
        bool AngleEnabled { get; set; }
        double AngleMax { get; set; }
        double AngleNominal { get; set; }
        double AngleMin { get; set; }
        string Name { get; set; }
        double TorqueMax { get; set; }
        double TorqueMin { get; set; }
        double TorqueNominal { get; set; }
        TorqueUnits Units { get; set; }
        double TorqueReference { get; set; }

        event PropertyChangedEventHandler PropertyChanged;

        bool IsValid();
        string ToMessageString();


        new string ToString();
    }
}
