using System;

namespace JalviRel.Fitting.Example
{
    /// <summary>
    /// An add-in's AfterRun handler, fed from the command line: CODE [DESCRIPTION].
    /// </summary>
    internal static class Program
    {
        /// <summary>
        /// Builds a ResultEventArgs from the arguments and raises it to the handler.
        /// </summary>
        private static int Main(string[] args)
        {
            ResultCode code;
            if (args.Length == 0 || !Enum.TryParse(args[0], out code) || !Enum.IsDefined(typeof(ResultCode), code))
            {
                Console.Error.WriteLine("usage: JalviRel.Fitting.Example CODE [DESCRIPTION]; CODE is one of "
                    + string.Join(", ", Enum.GetNames(typeof(ResultCode))) + " or its number");
                return 1;
            }

            ResultEventHandler afterRun = OnAfterRun;
            afterRun(null, new ResultEventArgs(code, args.Length > 1 ? args[1] : string.Empty));
            return 0;
        }

        /// <summary>
        /// The AfterRun handler: prints what the run was and how it ended.
        /// </summary>
        private static void OnAfterRun(object sender, ResultEventArgs e)
        {
            string operation = e.IsFitting() ? "Fit" : e.IsSimulation() ? "Simulation" : "Subtraction";
            string outcome = e.IsOK() ? "OK" : e.IsWarning() ? "warning" : "error";
            Console.WriteLine(operation + ": " + outcome
                + (string.IsNullOrEmpty(e.Description) ? "" : " - " + e.Description));
        }
    }
}
