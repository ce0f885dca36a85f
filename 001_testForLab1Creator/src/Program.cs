/*
 * Writes the full truth table of a multiplexer with three address bits and eight data inputs to a
 * text file. Each case is an address-and-data line followed by the expected output bit.
 */
using System;
using System.IO;

namespace testForLab1Creator
{
    class Program
    {
        static void Main(string[] args)
        {
            // testspath
            string testsPath = (args.Length > 1) ? args[1] : "MuxTest.txt";
            StreamWriter f = new StreamWriter(testsPath);

            int addrLength = 3;
            int mpxCount = (int)Math.Pow(2.0, addrLength);
            int addrCount = (int)Math.Pow(2, addrLength);
            int xCount = (int)Math.Pow(2, mpxCount);

            string y;
            string addrString;
            string x;
            // По всем селекторам
            for (int addr = 0; addr < addrCount; addr++)
            {
                addrString = Convert.ToString(addr, 2).PadLeft(addrLength, '0');
                // По всем векторам
                for (int Xnum = 0; Xnum < xCount; Xnum++)
                {
                    x = Convert.ToString(Xnum, 2).PadLeft(mpxCount, '0');
                    
                    // The output is the data bit chosen by the address, counted from the right end
                    // of x: addr 2 with Xnum 4 (00000100) gives 1.
                    y = ((Xnum & (1 << addr)) != 0) ? "1" : "0";
                    f.WriteLine(addrString + x);
                    f.Write(y);
                    // Every case except the last ends with a newline, so the file has no trailing
                    // empty line.
                    if (addr != addrCount - 1 || Xnum != xCount - 1)
                        f.WriteLine();
                }
            }
            f.Close();
            Console.WriteLine("Tests writed to  " + testsPath);
        }
    }
}
