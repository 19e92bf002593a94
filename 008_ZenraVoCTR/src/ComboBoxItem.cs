/*
 * Pairs a text label with a long value so one item can show text while carrying a number, and both
 * parts can be changed after construction.
 */
using System;

namespace ZenraVo.CTR
{
    public class ComboBoxItem
    {
        private string display;
        private long vValue;

        /// <summary>
        /// Stores both arguments as given, without checks, so a null display stays null.
        /// </summary>
        public ComboBoxItem(string display, long value)
        {
            this.display = display;
            this.vValue = value;
        }

        public String Display
        {
            get { return this.display; }
            set { this.display = value; }
        }

        public long Value
        {
            get { return this.vValue; }
            set { this.vValue = value; }
        }
    }
}
