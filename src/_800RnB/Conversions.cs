/*
 * Converts between degree-based units (degrees, °/s, °/s²) and the integer units the positioner
 * controllers take, using fixed linear factors, and parses text numbers independently of the
 * machine's culture. Every conversion toward the controller rounds to whole units, and every
 * conversion back rounds to three decimals.
 */
using System;
using System.Globalization;

namespace _800RnB_Application._800RnB
{
    public static class Conversions
    {
        /// <summary>
        /// Parsing always uses the invariant culture, so a dot is the decimal separator whatever
        /// the machine's language settings.
        /// </summary>
        static CultureInfo Invariant = System.Globalization.CultureInfo.InvariantCulture;


        internal static uint ConvertVelocityDegPerSecToPositioner(float speedInDegPerSec)
        {
            // Velocity of positioner is given in °/s

            double conversionFactor = 30;

            // 30 units per °/s: 10.5 °/s becomes 315, and the result is cast to uint.
            return (uint)Math.Round(speedInDegPerSec * conversionFactor, 0);
        }

        internal static uint ConvertVelocityDegPerSecToPositioner(string speedInDegPerSec)
        {
            return ConvertVelocityDegPerSecToPositioner(ConvertStringToSingle(speedInDegPerSec));
        }

        internal static float ConvertPositionerVelocityToDegPerSec(uint positionerVelocity)
        {
            // Velocity of positioner is given in °/s

            double conversionFactor = 30;

            // Inverse of the velocity conversion: 315 / 30 gives 10.5 °/s, rounded to three
            // decimals.
            return (float)Math.Round(positionerVelocity / conversionFactor, 3);
        }



        internal static uint ConvertAccelerationDegPerSec2ToPositioner(string stringAccInDegPerSec2)
        {
            return ConvertAccelerationDegPerSec2ToPositioner(ConvertStringToSingle(stringAccInDegPerSec2));
        }

        internal static uint ConvertAccelerationDegPerSec2ToPositioner(float accInDegPerSec2)
        {
            // Acceleration of positioner is given in °/s^2

            double conversionFactor = 33.333333333333336;

            // The factor is 100/3, so 3 °/s² gives 100 units, and 100 units convert back to 3.
            return (uint)Math.Round(accInDegPerSec2 * conversionFactor, 0);
        }

        internal static float ConvertPositionerAccelerationToDegPerSec2(uint positionerAcceleration)
        {
            // Acceleration of positioner is given in °/s^2

            double conversionFactor = 33.333333333333336;

            return (float)Math.Round(positionerAcceleration / conversionFactor, 3);
        }


        internal static int ConvertLengthDegToPositioner(float lengthInDegrees)
        {
            double conversionFactor = 2000;
            // 2000 units per degree: 12.5° becomes 25000, and 25000 converts back to 12.5°.
            return (int)Math.Round(lengthInDegrees * conversionFactor, 0);
        }

        internal static int ConvertLengthDegToPositioner(string lengthInDegrees)
        {
            return ConvertLengthDegToPositioner(ConvertStringToSingle(lengthInDegrees));
        }


        internal static float ConvertPositionerLengthToDeg(int positionerLength)
        {
            double conversionFactor = 2000;
            return (float)Math.Round(positionerLength / conversionFactor, 3);
        }

        internal static float ConvertStringToSingle(string stringNumber)
        {
            // In some language settings there is a problem with Convert.ToSingle, it always
            // requires a comma when it may also be a dot
            stringNumber = stringNumber.Replace(",", ".");



            float returnValue;
            // After the replace, "1,5" and "1.5" both give 1.5, but text with a thousands
            // separator such as "1,000.5" becomes "1.000.5" and fails. Failure throws with the
            // text in the message instead of returning a default.
            if (!Single.TryParse(stringNumber, System.Globalization.NumberStyles.Float, Invariant, out returnValue))
            {
                throw new Exception("Could not convert text to number ('" + stringNumber + ")");
            }
            return returnValue;
        }
    }
}
