/*
 * Generates a plain-text file of test records for a 4-bit register whose expected outputs follow
 * load, hold and shift patterns. Each record is a dashed separator followed by five lines: a
 * one-character control bit, a two-character field, a second two-character field, a 4-bit input
 * and a 4-bit expected value. Main writes the sections in a fixed order. WriteLoadNumber emits a
 * record just before each shift or hold chain, so that chain's expected values start from a known
 * number. IntToBitString turns every counter into a zero-padded binary string.
 */
using System;
using System.IO;

namespace testForLab2Creator
{
    class Program
    {
        /// <summary>
        /// The load records and the sections after them must keep their relative order, because
        /// each chain's expected values are computed from the number written by the WriteLoadNumber
        /// call just before it.
        /// </summary>
        static void Main(string[] args)
        {
            // The path comes from the second command-line argument only when at least two
            // arguments are given; otherwise the default name is used in the working directory.
            string testsPath = (args.Length > 1) ? args[1] : "ShiftRegister_test.txt";


            // This constructor creates the file or overwrites an existing one, so each run
            // replaces the previous tests.
            StreamWriter file = new StreamWriter(testsPath);

            //std
            int sizeOfPResetGridStd = 2;
            int sizeOfNPResetGridStd = 1;
            // Used as the loop bound for the first two-character field: 4 is every value of a
            // 2-bit string, 00 through 11.
            int accuracyStd = 4;
            int sizeOfLoadBitsStd = 2;
            int quantityOfLoadBitsStd = 4;
            int sizeOfNOLoadBitsStd = 2;
            // 16 is every value of the 4-bit input grid, 0000 through 1111.
            int sizeOfNumbersStd = 16;
            int sizeOfBitGridStd = 4;

            
            // Writes 4 × 4 × 16 = 256 records with control 0 over every combination of both fields
            // and the input, all expecting 0000. For example, j=2, k=1, i=5 writes 0, 10, 01,
            // 0101, 0000.
            for(int j = 0; j < accuracyStd; j++) //std SizeOfPReset(iteration)
            {
                for(int k = 0; k < quantityOfLoadBitsStd; k++)
                    for(int i = 0; i < sizeOfNumbersStd; i++)
                    {
                        file.WriteLine("-------------------------------");
                        file.WriteLine("0");
                        file.WriteLine(IntToBitString(j, sizeOfPResetGridStd));
                        file.WriteLine(IntToBitString(k, sizeOfNOLoadBitsStd));
                        file.WriteLine(IntToBitString(i, sizeOfBitGridStd));
                        file.WriteLine(IntToBitString(0, sizeOfBitGridStd));
                    }
            }

            // Writes 64 records with control 1 and first field 11, one for every k and input, each
            // expecting its own input back.
            for (int k = 0; k < quantityOfLoadBitsStd; k++) //рестарт
            {
                for (int i = 0; i < sizeOfNumbersStd; i++)
                {
                    file.WriteLine("-------------------------------");
                    file.WriteLine("1");
                    file.WriteLine("11");
                    file.WriteLine(IntToBitString(k, sizeOfNOLoadBitsStd));
                    file.WriteLine(IntToBitString(i, sizeOfBitGridStd));
                    file.WriteLine(IntToBitString(i, sizeOfBitGridStd));
                }
            }

            // For each of the 32 pairs of input i and one-bit k, loads 0000 and then writes a
            // record with field k1 expecting 1000. Four records with field k0 follow, and in them
            // the 1 moves one place to the right each step until it drops out.
            for (int i = 0; i < sizeOfNumbersStd; i++) //загрузка. Сдвиги влево
            {
                for (int k = 0; k < sizeOfNOLoadBitsStd; k++)
                {
                    WriteLoadNumber(file, "0000");

                    file.WriteLine("-------------------------------");
                    file.WriteLine("1");
                    file.WriteLine("01");
                    file.WriteLine(IntToBitString(k, 1) + "1");
                    file.WriteLine(IntToBitString(i, sizeOfBitGridStd));
                    file.WriteLine("1000");

                    // Trace: 1000 (8) becomes 0100, 0010, 0001 and then 0000 on the fourth step,
                    // which is also written.
                    int tester = Convert.ToInt32("1000", 2);

                    for (int iShift = 0; iShift < sizeOfBitGridStd; iShift++)
                    {
                        tester >>= 1;
                        file.WriteLine("-------------------------------");
                        file.WriteLine("1");
                        file.WriteLine("01");
                        file.WriteLine(IntToBitString(k, 1) + "0");
                        file.WriteLine(IntToBitString(i, sizeOfBitGridStd));
                        file.WriteLine(IntToBitString(tester, sizeOfBitGridStd));
                    }
                }
            }

            // This mirrors the previous section. After loading 0000, field 1k expects 0001, and
            // the four field 0k records expect 0010, 0100, 1000 and then 0000.
            for (int i = 0; i < sizeOfNumbersStd; i++) //загрузка. Сдвиги вправо
            {
                for (int k = 0; k < sizeOfNOLoadBitsStd; k++)
                {
                    WriteLoadNumber(file, "0000");

                    file.WriteLine("-------------------------------");
                    file.WriteLine("1");
                    file.WriteLine("10");
                    file.WriteLine("1" + IntToBitString(k, 1));
                    file.WriteLine(IntToBitString(i, sizeOfBitGridStd));
                    file.WriteLine("0001");

                    int tester = Convert.ToInt32("0001", 2);

                    for (int iShift = 0; iShift < sizeOfBitGridStd; iShift++)
                    {
                        tester <<= 1;
                        // Shifting 1000 left gives 10000 (16), which is five bits wide. Resetting
                        // it to 0 keeps the last expected value at four characters, 0000.
                        if (tester == Convert.ToInt32("10000", 2))
                            tester = 0;
                        file.WriteLine("-------------------------------");
                        file.WriteLine("1");
                        file.WriteLine("10");
                        file.WriteLine("0" + IntToBitString(k, 1));
                        file.WriteLine(IntToBitString(i, sizeOfBitGridStd));
                        file.WriteLine(IntToBitString(tester, sizeOfBitGridStd));
                    }
                }
            }
            // Starts from a load of 1111. Field k0 expects 0111, and then four field k1 records
            // expect a 1 to enter from the left.
            for (int i = 0; i < sizeOfNumbersStd; i++) //загрузка. Сдвиги влево-вправо
            {
                for (int k = 0; k < sizeOfNOLoadBitsStd; k++)
                {
                    WriteLoadNumber(file, "1111");

                    file.WriteLine("-------------------------------");
                    file.WriteLine("1");
                    file.WriteLine("01");
                    file.WriteLine(IntToBitString(k, 1) + "0");
                    file.WriteLine(IntToBitString(i, sizeOfBitGridStd));
                    file.WriteLine("0111");

                    int tester = Convert.ToInt32("0111", 2);
                    for (int iShift = 0; iShift < sizeOfBitGridStd; iShift++)
                    {
                        // Shifts right and sets the top bit: 0111 (7) → 1011 (11) → 1101 (13) →
                        // 1110 (14) → 1111 (15).
                        tester = (tester >> 1) + Convert.ToInt32("1000", 2);
                        file.WriteLine("-------------------------------");
                        file.WriteLine("1");
                        file.WriteLine("01");
                        file.WriteLine(IntToBitString(k, 1) + "1");
                        file.WriteLine(IntToBitString(i, sizeOfBitGridStd));
                        file.WriteLine(IntToBitString(tester, sizeOfBitGridStd));
                    }
                }
            }
            // This mirrors the previous section. After loading 1111, field 0k expects 1110, and
            // then four field 1k records expect a 1 to enter from the right.
            for (int i = 0; i < sizeOfNumbersStd; i++)
            {
                for (int k = 0; k < sizeOfNOLoadBitsStd; k++)
                {
                    WriteLoadNumber(file, "1111");

                    file.WriteLine("-------------------------------");
                    file.WriteLine("1");
                    file.WriteLine("10");
                    file.WriteLine("0" + IntToBitString(k, 1));
                    file.WriteLine(IntToBitString(i, sizeOfBitGridStd));
                    file.WriteLine("1110");

                    int tester = Convert.ToInt32("1110", 2);
                    for (int iShift = 0; iShift < sizeOfBitGridStd; iShift++)
                    {
                        // Shifts left, sets the lowest bit and masks to four bits: 1110 (14) → 29
                        // & 15 = 13 (1101) → 1011 → 0111 → 1111.
                        tester = ((tester << 1) + Convert.ToInt32("0001", 2)) & Convert.ToInt32("1111", 2);
                        file.WriteLine("-------------------------------");
                        file.WriteLine("1");
                        file.WriteLine("10");
                        file.WriteLine("1" + IntToBitString(k, 1));
                        file.WriteLine(IntToBitString(i, sizeOfBitGridStd));
                        file.WriteLine(IntToBitString(tester, sizeOfBitGridStd));
                    }
                }
            }

            // A single control-0 record with first field 11 comes straight after loading 1111; it
            // expects 0000 even though the input is 1111.
            WriteLoadNumber(file, "1111");
            file.WriteLine("-------------------------------");
            file.WriteLine("0");
            file.WriteLine("11");
            file.WriteLine("00");
            file.WriteLine("1111");
            file.WriteLine("0000");

            // Four consecutive load records alternate 0000 and 1111, each expecting its own input
            // back.
            WriteLoadNumber(file, "0000");
            WriteLoadNumber(file, "1111");
            WriteLoadNumber(file, "0000");
            WriteLoadNumber(file, "1111");
            // For each of the 16 loaded values there are 16 inputs × 4 second-field values, giving
            // 64 records with first field 00 that all expect the loaded value unchanged, or 1024
            // records in total.
            for(int i = 0; i < sizeOfNumbersStd; i++)
            {
                string curVal = IntToBitString(i, sizeOfBitGridStd);
                WriteLoadNumber(file, curVal);
                for(int tI = 0; tI < sizeOfNumbersStd; tI++)
                {
                    for (int k = 0; k < quantityOfLoadBitsStd; k++)
                    {
                        file.WriteLine("-------------------------------");
                        file.WriteLine("1");
                        file.WriteLine("00");
                        file.WriteLine(IntToBitString(k, sizeOfLoadBitsStd));
                        file.WriteLine(IntToBitString(tI, sizeOfBitGridStd));
                        file.WriteLine(curVal);
                    }
                }
            }


            // Closing flushes the writer's buffered text; without it the end of the file can be
            // lost.
            file.Close();

            Console.WriteLine("Tests writed to  " + testsPath);

        }
        //control = 1
        //$pReset = 2
        //$npReset = 1
        //$numberInLoad = 4
        //$load = 2
        //$nonOrientedLoad = 2
        static void WriteLoadNumber(StreamWriter file, string numberStr)
        {
            // Writes one record with control 1 and fields 11 and 00, giving the number as both
            // input and expected value.
            file.WriteLine("-------------------------------");
            file.WriteLine("1");
            file.WriteLine("11");
            file.WriteLine("00");
            file.WriteLine(numberStr);
            file.WriteLine(numberStr);
        }
        static string IntToBitString(int number, int sizeOfBitGrid)
        {
            // Converts to base 2 and then left-pads with zeros, so (5, 4) gives 101 and then 0101.
            // PadLeft never truncates, so a value that needs more bits than sizeOfBitGrid comes
            // back longer. All calls here stay within range; the right-shift chain resets 10000 to
            // zero to keep it there.
            return Convert.ToString(number, 2).PadLeft(sizeOfBitGrid, '0');
        }
    }
}
