/*
 * Clamps and steps integers parsed from text, treating a maxValue of -1 as no upper bound and
 * wrapping to the other bound when a step goes past one.
 */
using System;

namespace Galretor.Controls.WPF
{
    public static class MathUtil
    {
        public static int IncrementDecrementNumber(string num, int minValue, int maxValue, bool increment)
        {
            int newNum = ValidateNumber(num, minValue, maxValue);

            // With min 1 and max 5, incrementing "5" gives 1 and decrementing "1" gives 5. Without
            // an upper bound, decrementing at the minimum leaves the value unchanged.
            if (increment)
                if (maxValue != -1)
                {
                    if (newNum < maxValue)
                        newNum = Math.Min(newNum + 1, maxValue);
                    else
                        newNum = minValue;
                }
                else
                {
                    newNum++;
                }
            else//(increment)
                if (newNum > minValue)
                    newNum = Math.Max(newNum - 1, minValue);
                else if (maxValue != -1)
                    newNum = maxValue;

            return newNum;
        }

        public static int ValidateNumber(string newNum, int minValue, int maxValue)
        {
            int num;
            // Unparseable text returns 0 without clamping, even when 0 is below minValue.
            if (!Int32.TryParse(newNum, out num))
                return 0;
            else
                return ValidateNumber(num, minValue, maxValue);
        }

        public static int ValidateNumber(int newNum, int minValue, int maxValue)
        {
            newNum = Math.Max(newNum, minValue);
            if (maxValue != -1)
                newNum = Math.Min(newNum, maxValue);

            return newNum;
        }
    }
}
