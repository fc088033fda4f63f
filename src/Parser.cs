/*
 * Static helpers that turn typed text into numbers. Doubles and Ints split on fixed separators and
 * parse each piece, showing a message box and returning null on bad input. RobotSelectionToList
 * scans a selection string character by character and fills the caller's list with single values
 * and ranges.
 */
using System.Linq;
using System.Windows;

namespace HelperControls
{
    using System.Collections.Generic;

    public static class Parser
    {
        /// <summary>
        /// Splits on ';' and parses each piece with double.Parse in the current culture. For
        /// example, '1.5;2' gives {1.5, 2} where '.' is the decimal separator. An empty piece, as
        /// in '1;;2', raises FormatException, so the result is null.
        /// </summary>
        public static double[] Doubles(string myDoubles)
        {
            double[] doubles= null;
            string[] separdouble = myDoubles.Split(';');
            try
            {
                doubles = separdouble.Select(double.Parse).ToArray();
            }
            catch (System.FormatException e)
            {
                MessageBox.Show(e.Message, "Bad double format", MessageBoxButton.OK, MessageBoxImage.Stop);
            }
            return doubles;
        }

        /// <summary>
        /// '-', 'x' and '/' are all separators, so '3x4' and '3-4' both give {3, 4} and a minus
        /// sign cannot be entered. Format and overflow errors show a message box and return null.
        /// </summary>
        public static int[] Ints(string myInts)
        {
            int[] ints = null;
            string[] separint = myInts.Split('-','x','/');
            try
            {
                ints = separint.Select(int.Parse).ToArray();
            }
            catch (System.Exception e) when (e is System.FormatException || e is System.OverflowException)
            {
                MessageBox.Show(e.Message, "Bad int format", MessageBoxButton.OK, MessageBoxImage.Stop);
            }
            return ints;
        }

        // Defined for format used in robot
        public static bool RobotSelectionToList(string edit, List<int> List)
        {
            // The caller's list is emptied first and then refilled.
            List.Clear();
            bool retVal = false;
            bool newRot = false;
            bool interval = false;
            bool bGen = false;
            // lastChange is the index just after the last delimiter consumed, and counter1 is the
            // current index plus one. So counter1 - lastChange - 1 is the length of the digit run
            // before the current character.
            int lastChange = 0;
            int counter1 = 1;
            int beginVal = 0;
            int endVal = 0;
            int current = 0;
            int step = 0;
            // The trailing space guarantees the last number is followed by a non-digit and is
            // therefore processed.
            string strVerify = edit + " ";
            if (string.IsNullOrEmpty(strVerify)) retVal = true;
            foreach (var c in strVerify)
            {
                if (!char.IsDigit(c))
                {
                    if (char.IsLetter(c))
                    {
                        // A letter while newRot is set, or an 'A', completes a range opener:
                        // interval is set and the next number becomes its upper end. For example,
                        // in '1TO5' the 'T' stores 1 in beginVal, the 'O' sets interval, and the
                        // final space adds 1 to 5. '3A7' adds 3 to 7.
                        if (newRot || c.ToString() == "A")
                        {
                            newRot = false;
                            if (c.ToString() == "A")
                            {
                                current = counter1 - lastChange - 1;
                                if (current > 0)
                                {
                                    step = System.Convert.ToInt32(strVerify.Substring(lastChange, current));
                                    beginVal = step;
                                }
                            }
                            interval = true;
                            lastChange = counter1;
                        }
                        else
                        {
                            newRot = true;
                            // 'K', 'B' or 'P' read the number before them as the range's end and
                            // switch to a stepped range whose step comes last. For example,
                            // '2TO10BY2' or '2TO10K2' adds 2, 4, 6, 8, 10. After 'B', one more
                            // letter is consumed.
                            if (c.ToString() == "K" || c.ToString() == "B" || c.ToString() == "P")
                            {
                                bGen = true;
                                current = counter1 - lastChange - 1;
                                if (current > 0) step = System.Convert.ToInt32(strVerify.Substring(lastChange, current));
                                lastChange = counter1;
                                endVal = step;
                                newRot = false;
                                if (c.ToString() == "B") newRot = true;
                            }
                            else
                            {
                                // Any other first letter stores the preceding digits as the range
                                // start but does not move lastChange, so a second letter must
                                // follow. With only one letter, as in '1T5', the letter stays in
                                // the substring and Convert.ToInt32 throws FormatException, which
                                // is not caught here.
                                current = counter1 - lastChange - 1;
                                if (current != 0)
                                {
                                    step = System.Convert.ToInt32(strVerify.Substring(lastChange, current));
                                    beginVal = step;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Number coming
                        current = counter1 - lastChange - 1;
                        string str = strVerify.Substring(lastChange, current);

                        // Any other non-digit, such as a space or comma, ends a number: the number
                        // is added alone, or it closes a pending range. For example, '1,3,5' adds
                        // 1, 3 and 5.
                        if (current != 0)
                        {
                            step = System.Convert.ToInt32(str);
                            if (interval)
                            {
                                if (bGen)
                                {
                                    // A zero step adds nothing because of the step > 0 test.
                                    // endVal is included when the stepping lands on it.
                                    for (int i = beginVal; step > 0 && i < endVal + 1;)
                                    {
                                        List.Add(i);
                                        i += step;
                                    }
                                    interval = false;
                                    bGen = false;
                                }
                                else
                                {
                                    for (int i = beginVal; i < step + 1; i++)
                                    {
                                        List.Add(i);
                                    }
                                    interval = false;
                                }
                            }
                            else List.Add(step);
                        }
                        // lastChange moves even when no digits came before, so consecutive
                        // delimiters are skipped.
                        lastChange = counter1;
                    }
                }
                counter1++;
            }
            return retVal;
        }
    }
}
