/*
 * Wheel tightening patterns, numbered explicitly from 0 to 3.
 */
namespace BatchCapture
{
    public enum WheelPattern
    {
        RingCounterClockwise = 0,
        OppositeTMC = 1,
        OppositeCross = 2,
        RingClockwise =3
       }
}
