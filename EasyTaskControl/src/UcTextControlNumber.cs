/*
 * A Windows Forms user control wraps one TextBox, filters keystrokes down to digits and a few
 * editing keys, and exposes the text through typed views. ValueType selects Text, Number or Money,
 * and ChangeValueType accepts a new type only when the current text is empty or parses as that
 * type. ValueNumeric and ValueMoney parse the raw text and fall back to 0. The overridden Text
 * getter returns a culture-formatted rendering for Number and Money and the raw text for Text,
 * with DecimalPlaces used only for the Money rendering.
 */
namespace EasyTaskControl
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class UcTextControlNumber : UserControl
    {
        #region Private Members
        private IContainer components = null;
        private TextBox textControl;
        /// <summary>
        /// Starts as Number, matching the designer default, so the Shift filter and number
        /// formatting apply from construction.
        /// </summary>
        private TypeValue typeComponent = TypeValue.Number;
        /// <summary>
        /// Digits after the decimal separator in the Money rendering of Text; 0 renders none.
        /// </summary>
        private int decimalPlaces = 0; 
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.textControl = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // textControl
            // 
            this.textControl.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.textControl.Location = new System.Drawing.Point(0, 0);
            this.textControl.Name = "textControl";
            this.textControl.Size = new System.Drawing.Size(150, 20);
            this.textControl.TabIndex = 0;
            this.textControl.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textControl_KeyDown);
            // 
            // UcTextControlNumber
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.textControl);
            this.Name = "UcTextControlNumber";
            this.Size = new System.Drawing.Size(150, 20);
            this.Load += new System.EventHandler(this.UcTextControlNumber_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #region Properties

        [Description("Set/Get numeric value."), Category("Custom"), DefaultValue(0)]
        public int ValueNumeric
        {
            get
            {
                int result = 0;

                // Empty text, text with a group separator such as "1,234", or a value beyond the
                // int range fails the parse and reads as 0.
                if (int.TryParse(textControl.Text, out result))
                    return result;
                else
                    return 0;
            }
            set
            {
                this.textControl.Text = value.ToString();

                this.Invalidate();
            }
        }

        [Description("Set/Get money value."), Category("Custom"), DefaultValue(0)]
        public decimal ValueMoney
        {
            get
            {
                decimal result = 0;

                // decimal.TryParse accepts group separators in the current culture, so a formatted
                // "1,234.50" reads back as 1234.50 under en-US.
                if (decimal.TryParse(textControl.Text, out result))
                    return result;
                else
                    return 0;
            }
            set
            {
                this.textControl.Text = value.ToString();

                this.Invalidate();
            }
        }

        [Description("Set/Get value type for text."), DefaultValue(typeof(TypeValue), "Number"), Category("Custom")]
        public TypeValue ValueType
        {
            get
            {
                return typeComponent;
            }
            set
            {
                // Assigning the current type does nothing; otherwise ChangeValueType may refuse
                // the switch and leave typeComponent unchanged, but the control is invalidated
                // either way.
                if (typeComponent != value)
                {
                    ChangeValueType(value);

                    this.Invalidate();
                }
            }
        }

        [Description("Set/Get decimal places for money values."), Category("Custom"), DefaultValue(0)]
        public int DecimalPlaces
        {
            get { return decimalPlaces; }
            // No range check here; the value only matters when Text is read in Money mode.
            set { decimalPlaces = value; }
        }

        #endregion

        #region Not Browsable Properties
        /// <summary>
        /// Write-only: each assignment adds another handler to the inner text box's Leave event and
        /// none is ever removed, so assigning twice runs both handlers.
        /// </summary>
        [Category("Custom")]
        [Browsable(false)]
        public EventHandler TextLeave
        {
            set
            {
                textControl.Leave += value;
            }
        }
        
        [Category("Custom"), Description("Set/Get text value."), DefaultValue(typeof(string), ""), Browsable(true)]
        public override string Text
        {
            get
            {
                string result = this.textControl.Text;

                switch (typeComponent)
                {
                    case TypeValue.Number:
                        // Only a positive int is shown, formatted with N0: "1234567" becomes
                        // "1,234,567" under en-US, while "0", "-5" or unparsable text gives an
                        // empty string.
                        result = string.IsNullOrEmpty(textControl.Text) == false && int.TryParse(textControl.Text, out int numeric)
                                   ? (System.Convert.ToInt32(textControl.Text) > 0 ? System.Convert.ToInt32(textControl.Text).ToString("N0") : string.Empty)
                                   : string.Empty;
                        break;
                    case TypeValue.Money:
                        // With DecimalPlaces 2, "1234.5" becomes "1,234.50" under en-US; zero,
                        // negative and unparsable text give an empty string.
                        result = string.IsNullOrEmpty(textControl.Text) == false && decimal.TryParse(textControl.Text, out decimal monetary)
                                   ? (System.Convert.ToDecimal(textControl.Text) > 0 ? System.Convert.ToDecimal(textControl.Text).ToString("N" + this.decimalPlaces.ToString())
                                                                                    : string.Empty)
                                   : string.Empty;
                        break;
                }

                return result;
            }

            set
            {
                // Stored unformatted, so reading Text back in Number or Money mode can differ from
                // the string that was set.
                this.textControl.Text = value;
            }
        }
        #endregion

        #region Browsable Properties

        [Browsable(true)]
        [Category("Custom"), Description("Set/Get the aligment for text value."), DefaultValue(typeof(HorizontalAlignment), "Left")]
        public HorizontalAlignment TextAlign
        {
            get
            {
                return this.textControl.TextAlign;
            }
            set
            {
                this.textControl.TextAlign = value;
            }
        }

        [Description("Set/Get Max Length to the text."), Category("Custom"), DefaultValue(32767), Browsable(true)]
        public int MaxLength
        {
            get { return this.textControl.MaxLength; }
            set { this.textControl.MaxLength = value; }
        }
        #endregion

        public UcTextControlNumber()
        {
            InitializeComponent();
        }

        private void UcTextControlNumber_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// KeyDown fires before the character reaches the box, so setting SuppressKeyPress keeps
        /// the key out of the text.
        /// </summary>
        private void textControl_KeyDown(object sender, KeyEventArgs e)
        {
            // In Number and Money modes any key pressed with Shift is blocked, which also stops
            // the shifted symbols on the digit row.
            if ((typeComponent == TypeValue.Money || typeComponent == TypeValue.Number) && e.Shift == true)
            {
                e.SuppressKeyPress = true;
            }
            else if (e.KeyCode != Keys.Back && e.KeyCode != Keys.Delete && e.KeyCode != Keys.Home && e.KeyCode != Keys.End && e.KeyCode != Keys.Left && e.KeyCode != Keys.Right &&
                     ((e.KeyValue < 48 || e.KeyValue > 57) && (e.KeyValue < 96 || e.KeyValue > 105)))
            {
                // Reached in every mode, Text included, for any key other than Back, Delete, Home,
                // End, Left, Right and the digits (KeyValue 48–57 are D0–D9, 96–105 are
                // NumPad0–NumPad9).
                e.SuppressKeyPress = true;
            }
            else
            { 
                HandleKeyEvent();
            }
        }

        /// <summary>
        /// Called only for keys that passed the filter, before their character is inserted.
        /// </summary>
        private void HandleKeyEvent()
        {
            switch (typeComponent)
            {
                case TypeValue.Money:
                    this.textControl.Text = this.textControl.Text;
                    break;
            }
        }

        /// <summary>
        /// An empty box accepts any type, and Text has no case below, so isOk stays true and
        /// switching to Text always succeeds.
        /// </summary>
        private void ChangeValueType(TypeValue type)
        {
            bool isOk = true;

            switch (type)
            {
                case TypeValue.Number:
                    if (string.IsNullOrEmpty(this.textControl.Text) == false)
                    {
                        int value = 0;

                        // For example, "12.5" fails here, so switching a box holding it to Number
                        // is refused.
                        isOk = int.TryParse(this.textControl.Text, out value);
                    }
                    break;
                case TypeValue.Money:
                    if (string.IsNullOrEmpty(this.textControl.Text) == false)
                    {
                        decimal value = decimal.MinValue;

                        isOk = decimal.TryParse(this.textControl.Text, out value);
                    }
                    break;
            }

            // On refusal the type stays as it was; the user sees a warning box and the caller gets
            // no exception or return value.
            if (isOk)
                this.typeComponent = type;
            else
                MessageBox.Show("Is not possible to define this value type. The current value doesn't match the selected type", "Alert", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public enum TypeValue
        {
            Text,
            Number,
            Money
        }
    }
}
