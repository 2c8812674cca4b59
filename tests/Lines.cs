/*
 * Builds comma-separated board lines for the tests.
 */
using System.Globalization;

namespace DynoTests
{
    /// <summary>Board lines made for the tests, in the field order the board sends (23 fields).</summary>
    public static class Lines
    {
        public static string Line(float rpm = 0, float torque = 0, float power = 0, float volts = 12, float amps = 2,
            float temp1 = 20, float temp2 = 21, float powerIn = 24, int units = 1, int type = 1, float kV = 0,
            float speed = 0, float efficiency = 0, double micros = 0, int period = 20000, int counts = 0,
            float inertia = 5000, float ratio = 1, int markers = 2, int calc = 0, int tempFlag = 0)
        {
            // The array follows the line's field order, not the parameters': field 13 is 0, and
            // micros, inertia, period and counts come later in the line.
            object[] f = { rpm, torque, power, volts, amps, temp1, temp2, powerIn, units, type, kV, speed, efficiency, 0,
                micros, "2.1", inertia, period, counts, ratio, markers, calc, tempFlag };
            string[] s = new string[f.Length];
            // Invariant culture writes 1.5f as "1.5", so no decimal comma splits a field.
            for (int i = 0; i < f.Length; i++) s[i] = System.Convert.ToString(f[i], CultureInfo.InvariantCulture);
            return string.Join(",", s);
        }
    }
}
