using System;
using Norvira.General;

namespace Norvira.General.Example
{
    public static class Program
    {
        #region Public Methods

        // Splits each address given on the command line and prints its four parts on one line.
        public static void Main(string[] args)
        {
            foreach (var address in args)
            {
                AddressSplitter.SplitAddress(address, out var streetName, out var streetBuildingIdentifier, out var floorIdentifier, out var suiteIdentifier);
                Console.WriteLine($"{address}: street '{streetName}', number '{streetBuildingIdentifier}', floor '{floorIdentifier}', suite '{suiteIdentifier}'");
            }
        }

        #endregion Public Methods
    }
}
