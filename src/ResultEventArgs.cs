using System;

namespace JalviRel.Fitting
{
    /// <summary>
    /// Code returned by Event handler after Run()
    /// </summary>
    public enum ResultCode
    { 
        /// <summary>
        /// Fitting was successful
        /// </summary>
        FitOK = 0x00,

        /// <summary>
        /// Fitting was successful but SPU reported problems
        /// </summary>
        FitWarning = 0x01,

        /// <summary>
        /// Fitting terminated with an error
        /// </summary>
        FitError = 0x02,

        /// <summary>
        /// Simulated data created successfully
        /// </summary>
        SimOK = 0x10,

        /// <summary>
        /// Simulated data created successfully but SPU reported problems
        /// </summary>
        SimWarning = 0x11,

        /// <summary>
        /// Simulation terminated with an error
        /// </summary>
        SimError = 0x12,

        /// <summary>
        /// Subtraction was successful
        /// </summary>
        SubOK = 0x20,

        /// <summary>
        /// Subtraction was successful but SPU reported problems
        /// </summary>
        SubWarning = 0x21,

        /// <summary>
        /// Subtraction terminated with an error
        /// </summary>
        SubError = 0x22
    }

    /// <summary>
    /// Carries the outcome of Run() to AfterRun handlers. ReturnCode combines an operation nibble
    /// with an outcome nibble, which is why the Is... methods mask.
    /// </summary>
    public class ResultEventArgs : EventArgs
    {
        public ResultCode ReturnCode;
        public string Description;

        public ResultEventArgs()
        {
            // With no code given the result reads as a successful fit.
            SetUp(ResultCode.FitOK, string.Empty);
        }

        public ResultEventArgs(ResultCode code)
        {
            SetUp(code, string.Empty);
        }

        public ResultEventArgs(ResultCode code, string Descr)
        {
            SetUp(code, Descr);
        }

        /// <summary>
        /// All constructors route through here so both fields are always assigned; Description is
        /// empty rather than null unless a caller passes null.
        /// </summary>
        protected void SetUp(ResultCode code, string Descr)
        {
            ReturnCode = code;
            Description = Descr;
        }

        /// <summary>
        /// Returns whether the fitting etc is OK
        /// </summary>
        /// <returns>True if fitting OK</returns>
        public bool IsOK()
        {
            // The low nibble holds the outcome: 0 OK, 1 warning, 2 error. FitOK is zero, so
            // masking 0x11 with 0x0f gives 0x01, which matches FitWarning for any operation.
            return (ReturnCode & (ResultCode)0x0f) == ResultCode.FitOK;
        }

        /// <summary>
        /// Returns whether we had a warning
        /// </summary>
        /// <returns>True if there was a warning.</returns>
        public bool IsWarning()
        {
            // Compares against FitWarning only for its value 0x01; a SimWarning or SubWarning also
            // returns true.
            return (ReturnCode & (ResultCode)0x0f) == ResultCode.FitWarning;
        }

        /// <summary>
        /// returns whether we have an error
        /// </summary>
        /// <returns>True if there was an error.</returns>
        public bool IsError()
        {
            // FitError stands for the value 0x02 here, so any error code returns true whatever the
            // operation.
            return (ReturnCode & (ResultCode)0x0f) == ResultCode.FitError;
        }

        /// <summary>
        /// Returns true if it's a Fitting
        /// </summary>
        public bool IsFitting()
        {
            // The high nibble holds the operation: 0x00 fit, 0x10 simulation, 0x20 subtraction.
            // FitOK doubles as the zero pattern here, so every fit code passes this test.
            return (ReturnCode & (ResultCode)0xf0) == ResultCode.FitOK;
        }

        /// <summary>
        /// Returns true if it's a Simulation
        /// </summary>
        public bool IsSimulation()
        {
            // SimOK is 0x10, so SimWarning 0x11 masked with 0xf0 also gives 0x10 and counts as a
            // simulation.
            return (ReturnCode & (ResultCode)0xf0) == ResultCode.SimOK;
        }

        /// <summary>
        /// Returns true if it's a Subtraction
        /// </summary>
        public bool IsSubtraction()
        {
            return (ReturnCode & (ResultCode)0xf0) == ResultCode.SubOK;
        }
    }
}
