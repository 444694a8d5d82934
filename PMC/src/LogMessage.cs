/*
 * Holds one log entry as a date, message text and type, and lets the entry be used directly as a
 * string through an implicit conversion that renders it as one readable line.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

namespace PMC
{
    /// <summary>
    /// A single log entry.
    /// </summary>
    public struct LogMessage
    {
        #region Public Properties

        /// <summary>
        ///   Gets or sets Date.
        /// </summary>
        public DateTime Date { get; set; }

        /// <summary>
        ///   Gets or sets Message.
        /// </summary>
        public string Message { get; set; }

        /// <summary>
        ///   Gets or sets Type.
        /// </summary>
        public LogType Type { get; set; }

        #endregion

        #region Public Methods

        /// <summary>
        /// The to string.
        /// </summary>
        /// <param name="log">
        /// The log.
        /// </param>
        /// <returns>
        /// The formatted string.
        /// </returns>
        public static implicit operator string(LogMessage log)
        {
            // The invariant culture gives the date the same month/day/year layout on every
            // machine; the date is bracketed first, then the message, then the type name after a
            // bar.
            return string.Format(CultureInfo.InvariantCulture, "[{0}] {1} | {2}", log.Date, log.Message, log.Type);
        }

        #endregion
    }
}
