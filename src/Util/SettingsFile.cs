/*
 * Keeps the GUI's saved preferences in one shared object that is created on first use; its private
 * constructor finds callprocessor-gui.ini beside the executable and calls Load straight away. Load
 * resets every property to its default and then overrides each one from recognised key=value
 * lines, so missing or unparseable entries keep their defaults. Callers change the properties in
 * memory and then call Save, which rewrites the whole file in the same key=value format that Load
 * reads back. Errors while reading reach the caller, while errors while saving are logged and
 * shown in a message box.
 */
using System;
using System.IO;
using System.Windows.Forms;
using log4net;

namespace CallProcessor.Util
{
    /// <summary>Provides read/write access to the INI file that persists UI settings between sessions.</summary>
    public class SettingsFile
    {
        /// <summary>Returns a reference to the global/static SettingsFile instance.</summary>
        public static SettingsFile Instance
        {
            // The first read creates the object, which also loads the file; every later read
            // returns that same object.
            get
            {
                if (_instance == null)
                {
                    _instance = new SettingsFile();
                }
                return _instance;
            }
        }

        private SettingsFile()
        {
            // The file name is kept in a static field but is assigned only here, so it is fixed
            // once the single instance exists and always points into the executable's directory.
            _settingsFileName = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "callprocessor-gui.ini");
            this.Load();
        }

        /// <summary>Loads UI settings from the INI file. Called automatically when this object is constructed.</summary>
        public void Load()
        {
            // Defaults are set before reading, so a missing file, a missing key or a value that
            // fails to parse leaves these values in place; calling Load again also throws away any
            // unsaved changes made through the properties.
            this.DefaultEncoding = 2;
            this.Q931Parsing = true;
            this.Q921Parsing = true;
            this.Q931Q921Details = true;
            this.MainFormWidth = 825;
            this.MainFormHeight = 530;
            // Null means no column widths are stored; Save then writes an empty value for this
            // key.
            this.BChannelColumnWidths = null;

            // With no file, the defaults above stand and no error is raised.
            if (! File.Exists(_settingsFileName))
            {
                return;
            }

            using (StreamReader reader = new StreamReader(_settingsFileName))
            {
                string line = null;
                while ((line = reader.ReadLine()) != null)
                {
                    if (String.IsNullOrEmpty(line))
                        continue;
                    
                    // Lines whose first non-space character is # are comments; lines with no
                    // equals sign fall through the check below and are ignored as well.
                    if (line.TrimStart(' ').StartsWith("#"))
                        continue; // skip comments

                    if (line.Contains("="))
                    {
                        // Splits on every equals sign; the first part is the key and only the
                        // second part is read as the value. Keys are trimmed and matched without
                        // regard to case, so ' mainformwidth = 900 ' sets MainFormWidth to 900,
                        // and if a key appears twice the later line wins.
                        string[] lineParts = line.Split('=');

                        if ("DefaultAudioEncoding".Equals(lineParts[0].Trim(), StringComparison.InvariantCultureIgnoreCase))
                        {
                            int encoding = 0;
                            // A non-numeric value such as abc fails TryParse and leaves the
                            // default of 2.
                            if (int.TryParse(lineParts[1].Trim(), out encoding))
                            {
                                this.DefaultEncoding = encoding;
                            }
                        }
                        else if ("Q931Parsing".Equals(lineParts[0].Trim(), StringComparison.InvariantCultureIgnoreCase))
                        {
                            bool parsingOn = false;
                            // bool.TryParse accepts true or false in any letter case, with
                            // surrounding whitespace; anything else, such as 1 or yes, keeps the
                            // default of true.
                            if (bool.TryParse(lineParts[1].Trim(), out parsingOn))
                            {
                                this.Q931Parsing = parsingOn;
                            }
                        }
                        else if ("Q921Parsing".Equals(lineParts[0].Trim(), StringComparison.InvariantCultureIgnoreCase))
                        {
                            bool parsingOn = false;
                            if (bool.TryParse(lineParts[1].Trim(), out parsingOn))
                            {
                                this.Q921Parsing = parsingOn;
                            }
                        }
                        else if ("Q931Q921Details".Equals(lineParts[0].Trim(), StringComparison.InvariantCultureIgnoreCase))
                        {
                            bool detailsOn = false;
                            if (bool.TryParse(lineParts[1].Trim(), out detailsOn))
                            {
                                this.Q931Q921Details = detailsOn;
                            }
                        }
                        else if ("MainFormWidth".Equals(lineParts[0].Trim(), StringComparison.InvariantCultureIgnoreCase))
                        {
                            int width = 0;
                            if (int.TryParse(lineParts[1].Trim(), out width))
                            {
                                this.MainFormWidth = width;
                            }
                        }
                        else if ("MainFormHeight".Equals(lineParts[0].Trim(), StringComparison.InvariantCultureIgnoreCase))
                        {
                            int height = 0;
                            if (int.TryParse(lineParts[1].Trim(), out height))
                            {
                                this.MainFormHeight = height;
                            }
                        }
                        else if ("BChannelColumnWidths".Equals(lineParts[0].Trim(), StringComparison.InvariantCultureIgnoreCase))
                        {
                            // The value must contain a comma to be read, so the empty value that
                            // Save writes when no widths are stored leaves the widths null.
                            if (lineParts[1].Length > 0 &&
                                lineParts[1].Contains(","))
                            {
                                string[] cols = lineParts[1].Trim().Split(',');
                                this.BChannelColumnWidths = new int[cols.Length];

                                // An entry that is not an integer becomes 20 instead of dropping
                                // the column, so the array length always equals the number of
                                // comma-separated entries: 80,abc,60 gives [80, 20, 60].
                                // int.TryParse accepts spaces around each entry.
                                for (int i = 0; i < cols.Length; ++i)
                                {
                                    int col_size = 0;
                                    if (int.TryParse(cols[i], out col_size))
                                    {
                                        this.BChannelColumnWidths[i] = col_size;
                                    }
                                    else
                                    {
                                        this.BChannelColumnWidths[i] = 20;
                                    }
                                }
                            }
                        }
                    }
                }
                reader.Close();
            }
        }

        /// <summary>Writes the current UI settings to the INI file (overwriting any existing settings).</summary>
        public void Save()
        {
            try
            {
                // Passing false for append truncates the file, so each save replaces all earlier
                // contents instead of merging with them.
                using (StreamWriter writer = new StreamWriter(_settingsFileName, false))
                {
                    // Header lines start with # so Load skips them; the version number comes from
                    // the running assembly.
                    writer.WriteLine("# CallProcessor GUI v." + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version + " settings file.");
                    writer.WriteLine("# Copyright (c) Example Systems, Inc. 2010-2012");
                    writer.WriteLine();
                    writer.WriteLine("DefaultAudioEncoding=" + this.DefaultEncoding);
                    // Booleans are written in lower case, and bool.TryParse reads them back on the
                    // next Load.
                    writer.WriteLine("Q931Parsing=" + (this.Q931Parsing ? "true" : "false"));
                    writer.WriteLine("Q921Parsing=" + (this.Q921Parsing ? "true" : "false"));
                    writer.WriteLine("Q931Q921Details=" + (this.Q931Q921Details ? "true" : "false"));
                    writer.WriteLine("MainFormWidth=" + this.MainFormWidth);
                    writer.WriteLine("MainFormHeight=" + this.MainFormHeight);

                    // Builds a comma-separated list with no trailing comma, so [80, 120, 60]
                    // becomes 80,120,60; a null or empty array gives an empty value.
                    string columnWidths = "";
                    if (this.BChannelColumnWidths != null && BChannelColumnWidths.Length > 0)
                    {
                        for (int i = 0; i < this.BChannelColumnWidths.Length; ++i)
                        {
                            if (i > 0)
                                columnWidths += ",";
                            columnWidths += this.BChannelColumnWidths[i];
                        }
                    }
                    writer.WriteLine("BChannelColumnWidths=" + columnWidths);
                    writer.Close();
                }
            }
            catch (Exception ex)
            {
                // Exceptions from opening or writing the file are not rethrown; the user sees the
                // message and the settings in memory stay as they were.
                log.Error("Error saving UI settings: " + ex.Message, ex);
                MessageBox.Show("Error saving UI settings: " + ex.Message);
            }
        }

        /// <summary>Gets and sets the default audio encoding to be used when no call parts are selected for playback.</summary>
        public int DefaultEncoding
        {
            // Kept as a plain int; Load accepts any integer, and nothing here checks it against a
            // list of encodings.
            get { return _defaultEncoding; }
            set { _defaultEncoding = value; }
        }

        /// <summary>Gets and sets whether Q.931 message parsing will be performed in the call details view. Only applies when Q.931 signaling data exists.</summary>
        public bool Q931Parsing
        {
            get { return _Q931Parsing; }
            set { _Q931Parsing = value; }
        }

        /// <summary>Gets and sets whether Q.921 link parsing will be performed in the Q931/Q921 grid. Only affects the grid, NOT the Q.931 message details view.</summary>
        public bool Q921Parsing
        {
            get { return _Q921Parsing; }
            set { _Q921Parsing = value; }
        }

        /// <summary>Gets and sets whether Q.931/Q.921 detailed info will be displayed in the Q931/Q921 grid. Doesn't affect the actual processing of the messages, just their display.</summary>
        public bool Q931Q921Details
        {
            get { return _Q931Q921Details; }
            set { _Q931Q921Details = value; }
        }

        /// <summary>Gets and sets the width of the main UI window in Pixels.</summary>
        public int MainFormWidth
        {
            get { return _mainFormWidth; }
            set { _mainFormWidth = value; }
        }

        /// <summary>Gets and sets the height of the main UI window in Pixels.</summary>
        public int MainFormHeight
        {
            get { return _mainFormHeight; }
            set { _mainFormHeight = value; }
        }

        /// <summary>Gets ands set the widths of the B-Channel data grid columns (Name, Ss7Events, Start, End, Duration, Content, DTMF).</summary>
        public int[] BChannelColumnWidths
        {
            // Returns the stored array itself, so a caller's changes to its elements are picked up
            // by Save without setting the property again.
            get { return _bchannelColWidths; }
            set { _bchannelColWidths = value; }
        }

        /// <summary>
        /// Holds the single instance that the Instance getter creates on first access.
        /// </summary>
        private static SettingsFile _instance = null;
        private static string _settingsFileName;
        private int _defaultEncoding;
        private bool _Q931Parsing;
        private bool _Q921Parsing;
        private bool _Q931Q921Details;
        private int _mainFormWidth;
        private int _mainFormHeight;
        private int[] _bchannelColWidths;

        /// <summary>
        /// Used by Save to record a failure before showing it to the user.
        /// </summary>
        internal static readonly ILog log = LogManager.GetLogger(typeof(SettingsFile));
    }
}
