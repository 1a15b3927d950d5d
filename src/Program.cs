using System;

namespace CSharpVersion
{
    /*  CLASS: Program
	 * 
	 *  Description:    Main class for C# Version of Magneform
	 */
    internal class Program
    {
        private static double leftCoilMagnitude;
        private static double rightCoilMagnitude;
        private static double topCoilMagnitude;
        private static double bottomCoilMagnitude;

        private static double totalMagnitude;
        private static double xPos;
        private static double yPos;

        /*  Method/Constructor:     Program()
		 *  Description:            Default constructor for Program class
		 *  Parameters:             None
		 */
        public Program() { }

        /*  Main():
		 *      Description:        Entry point to the program
		 *      Parameters:
		 *          string[] args   Command line arguments
		 *          
		 *      Dependencies:       execute(), printResults()
		 */
        private static void Main(string[] args)
        {
            execute(args);
            printResults();
        }


        /*  execute(string[]):
		 *      Description:        Performs all required calculations, where outcomes 
		 *                          are stored into the coil magnitude members to be 
		 *                          printed later.
		 *      Parameters:
		 *          string[] args   x position, y position and total magnitude
		 *                          at indices 1, 2 and 3
		 *      Modifies Member(s): leftCoilMagnitude   - Left coil current (leftMagnitude)
         *                          rightCoilMagnitude  - Right coil current (rightMagnitude)
         *                          topCoilMagnitude    - Top coil current (topMagnitude)
		 *                          bottomCoilMagnitude - Bottom coil current (bottomMagnitude)
		 *      Dependencies:       None
		 */
        public static void execute(string[] args)
        {
            if (args == null) { throw new NullReferenceException(); }
            // Values are read from indices 1 to 3 and index 0 is skipped, so at least four
            // arguments are needed.
            if (args.Length  < 4) { throw new ArgumentException(); }
            try
            {
                xPos = double.Parse(args[1]);
                yPos = double.Parse(args[2]);
                totalMagnitude = double.Parse(args[3]);
            }
            catch (FormatException ex)
            {
                Console.WriteLine(ex.ToString());
                throw;
            }

            // xPos 0 would divide by zero below, so it is handled here and gives the same result
            // the formula tends to: all current on the left.
            if (xPos == 0.0)
            {
                leftCoilMagnitude = totalMagnitude;
                rightCoilMagnitude = 0.0;
            }
            else
            {
                // The ratio simplifies to a left share of (1 - xPos). For example, xPos 0.25 gives
                // a ratio of 3 and a share of 3/4, so a total of 8 splits 6 left and 2 right. xPos
                // 1 puts everything on the right.
                double xRatio = (1.0 - xPos) / xPos;
                leftCoilMagnitude = (xRatio / (xRatio + 1.0)) * totalMagnitude;
                rightCoilMagnitude = totalMagnitude - leftCoilMagnitude;
            }

            // yPos 0 avoids the division and puts all current on the top coil.
            if (yPos == 0.0)
            {
                topCoilMagnitude = totalMagnitude;
                bottomCoilMagnitude = 0.0;
            }
            else
            {
                // This mirrors the x case. The top share is (1 - yPos), and the bottom coil takes
                // the remainder.
                double yRatio = (1.0 - yPos) / yPos;
                topCoilMagnitude = (yRatio / (yRatio + 1.0)) * totalMagnitude;
                bottomCoilMagnitude = totalMagnitude - topCoilMagnitude;
            }
        }

        /*  printResults():
		 *      Description:		Prints the results from the calculations 
		 *                          to the console.
		 *      Parameters:			None
		 *      Dependencies:		None
		 */
        private static void printResults()
        {
            // The output order is top, bottom, left, right, not the order of the fields.
            Console.WriteLine(topCoilMagnitude);
            Console.WriteLine(bottomCoilMagnitude);
            Console.WriteLine(leftCoilMagnitude);
            Console.WriteLine(rightCoilMagnitude);
        }
    }
}
