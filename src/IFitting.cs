using System;
using System.Data;
using System.Collections;
using System.Drawing.Imaging;
using System.Drawing;
using System.Windows.Forms;

namespace JalviRel.Fitting
{
    /// <summary>
    /// Delegate for the AfterRun event 
    /// </summary>
    public delegate void ResultEventHandler(object sender, ResultEventArgs e);

    /// <summary>
    /// Controls the availability of each window in the FitInterface
    /// </summary>
    public enum FittingWindows : int
    { 
        /// <summary>
        /// Flags: each window has its own bit, so values combine with bitwise OR and are tested
        /// with AND.
        /// </summary>
        None = 0,
        Load = 1, 
        Save = 2, 
        Print = 4, 
        Options= 8, 
        Help = 16, 
        About = 32, 
        New = 64, 
        Adjust = 128, 
        /// <summary>
        /// 255 sets all eight bits above, Load through Adjust.
        /// </summary>
        All = 255 
    }

    /// <summary>
    /// Contract between the add-in and the host's fitting engine: data, model, options, cursors,
    /// images, dialogs and run events.
    /// </summary>
    public interface IFitting
    {

        //
        // Data properties
        //

        /// <summary>
        /// The users data in a DataTable
        /// </summary>
        DataTable SourceData { get;}
        /// <summary>
        /// The simulated data in a DataTable
        /// </summary>
        DataTable SimulatedData { get;}
        /// <summary>
        /// The model encoded in a string. Understandable by DataView and IMPLite.
        /// </summary>
        string Model { get; set; }

        /// <summary>
        /// Summary information about the above model.
        /// </summary>
        string ModelInfo { get; }

        /// <summary>
        /// Model Parameters
        /// </summary>
        DataTable ModelParameters { get; }

        /// <summary>
        /// Fit Options
        /// </summary>
        Hashtable Options { get;}

        /// <summary>
        /// Options need to be sent back
        /// </summary>
        void OptionsChanged();

        //
        // Cursor interface
        // Note: Draw always admits to just one aspect, even though the DataView
        // may be implemting several in parallel. Which one depends on the ordering
        // of the configuration files.

        /// <summary>
        /// The current x-axis cursor settings.
        /// </summary>
        int[] Cursors { get;}

        /// <summary>
        /// Returns a description of the aspect in use by the interface
        /// </summary>
        string CursorDescription { get;}

        /// <summary>
        /// The start value of the analysis cursors, that is, the point
        /// in the dataset where the analyis start, no matter what the
        /// actual limits are.
        /// </summary>
        int CursorStart { get; set; }
        /// <summary>
        /// The 'A' value of the analysis cursors. Never less than CursorStart.
        /// No necessarly the actual start of the analysis.
        /// </summary>
        int CursorA { get; set; }
        /// <summary>
        /// The 'B' value of the analysis cursors. Never greater than CursorEnd.
        /// No necessarly the actual end of the analysis.
        /// </summary>
        int CursorB { get; set; }
        /// <summary>
        /// The end of the analysis. The last point of the dataset.
        /// </summary>
        int CursorEnd { get; set; }

        /// <summary>
        /// Hide the Fitting Console
        /// </summary>
        bool HideFittingConsole { get; set; }

        //
        // Image Interface
        //
        /// <summary>
        /// Gets the image (size 800x550)
        /// </summary>
        /// <returns>An image object.</returns>
        Image GetImage();
        /// <summary>
        /// gets the image with a specific size
        /// </summary>
        /// <param name="Sz">The size.</param>
        /// <returns>An image object.</returns>
        Image GetImage(Size Sz);
        /// <summary>
        /// gets an image with a specific format
        /// </summary>
        /// <param name="ImgFmt">The image format</param>
        /// <returns>An image object.</returns>
        Image GetImage(ImageFormat ImgFmt);
        /// <summary>
        /// Gets an image with a specific format and size.
        /// </summary>
        /// <param name="ImgFmt">Image format.</param>
        /// <param name="Sz">Size.</param>
        /// <returns>An image object.</returns>
        Image GetImage(ImageFormat ImgFmt,Size Sz);
        /// <summary>
        /// Saves the image to a file. 
        /// Format determined by file extension.
        /// </summary>
        /// <param name="path">the file path</param>
        void SaveImage(string path);

        /// <summary>
        /// Controls the availability of each window in the FitInterface
        /// </summary>
        FittingWindows WindowsAvailable { get;}

        /// <summary>
        /// Does the fit.
        /// </summary>
        void Run();

        /// <summary>
        /// Sends a message to DataView to start a new file
        /// </summary>
        void New();
        /// <summary>
        /// Show the file load window.
        /// </summary>
        DialogResult ShowLoad();

        /// <summary>
        /// shows the save window.
        /// </summary>
        DialogResult ShowSave();

        /// <summary>
        /// Shows the print window.
        /// </summary>
        DialogResult ShowPrint();
        
        /// <summary>
        /// shows the print preview window.
        /// </summary>
        DialogResult ShowPrintPreview();
 
        /// <summary>
        /// Shows the options window.
        /// </summary>
        DialogResult ShowOptions();
        
        /// <summary>
        /// Shows the help window.
        /// </summary>
        DialogResult ShowHelp();
        /// <summary>
        /// shows the about window.
        /// </summary>
        DialogResult ShowAbout();

        /// <summary>
        /// Description of the data (e.g 'Impedance data')
        /// </summary>
        string Description { get;}

        /// <summary>
        /// Name of the data (e.g Frequency, Time)
        /// </summary>
        string DisplayName { get; }

        //
        // Events
        //

        event EventHandler BeforeRun;
        /// <summary>
        /// Raised after Run() finishes; check the code in ResultEventArgs to tell a fit from a
        /// simulation or subtraction, and an OK from a warning or error.
        /// </summary>
        event ResultEventHandler AfterRun;

        /// <summary>
        /// Raised when Model changes, so listeners can reread ModelInfo and ModelParameters.
        /// </summary>
        event EventHandler ModelChanged;
    }

    /// <summary>
    /// A variant that exposes the data as two-dimensional double arrays instead of DataTables.
    /// </summary>
    public interface IFitting2D : IFitting
    {
        /// <summary>
        /// Exposed only on the two-dimensional interface, next to the array data.
        /// </summary>
        string DataName { get; }

        /// <summary>
        /// Hides the base DataTable property, so code holding an IFitting reference still gets the
        /// DataTable; only an IFitting2D reference sees this array. Unlike the base, this one can
        /// be set.
        /// </summary>
        new double[,] SourceData { get; set; }
        /// <summary>
        /// Hides the base property too; which version is called depends on the reference type, not
        /// the object.
        /// </summary>
        new double[,] SimulatedData { get; }
    }
}
