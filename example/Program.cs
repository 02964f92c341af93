/*
 * Runs one search from the command-line arguments and prints the returned text.
 */
using System;

namespace Example
{
    class Program
    {
        static void Main(string[] args)
        {
            Console.WriteLine(new UKSearch.UKApi().GetListFromDelphi(args[0], int.Parse(args[1]), args[2], args[3]));
        }
    }
}
