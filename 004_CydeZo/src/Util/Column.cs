/*
 * Holds the print settings for one report column taken from a DataGridView: its header, print
 * order, width and footer width, footer number mask, summary flag and running totals. An instance
 * can be built from a grid column, which copies its name, header, width and index, or from a name
 * alone with defaults. The Width and FooterWidth setters share a flag, so the footer width follows
 * the column width until it is set to a different value. Columns sort by PrintIndex through
 * CompareTo, and XML reading and writing are handed to CustomSerializerUtil.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Xml;

namespace CydeZo.Util
{
    [Serializable]
    public class Column : IComparable,IXmlSerializable
    {
        /// <summary>
        /// The attached grid column is excluded from binary serialization, and only ResetColumn or
        /// the grid constructor sets it; while it is null, the instance SummarizableTypes returns
        /// false.
        /// </summary>
        [NonSerialized]
        private DataGridViewColumn _column;

        [DisplayName("عنوان")]
        [Browsable(true)]
        [DefaultValue("")]
        public string HeaderText { get; set; }

        [Browsable(false)]
        public int Index { get; set; }

        [DisplayName("چاپ شود")]
        [Browsable(true)]
        [DefaultValue(true)]
        public bool IsPrintable { get; set; }

        [Browsable(false)]
        public bool IsRowNumber { get; set; }

        [Browsable(false)]
        public string Name { get; set; }

        [Browsable(false)]
        public int PrintIndex { get; set; }

        [ReadOnly(true)]
        [Browsable(true)]
        [DisplayName("سری چاپ")]
        [DefaultValue(0)]
        public int PrintSeriesIndex { get; set; }


        [Browsable(false)]
        public long ReportTotal { get; set; }

        [DefaultValue(false)]
        [Browsable(true)]
        [DisplayName("محاسبه از نو در صفحه جدید")]
        public bool ResetOnNewPage { get; set; }

        private bool _summary;
        /// <summary>
        /// Turning this on builds SummaryTitle from the HeaderText held at that moment, so
        /// HeaderText must already be set; later header changes leave the title as it was. Turning
        /// it off clears the title, and any exception is shown in a message box instead of being
        /// thrown.
        /// </summary>
        [DisplayName("محاسباتی")]
        [DefaultValue(false)]
        [Browsable(true)]
        public bool Summary
        {
            get
            {
                return _summary;
            }
            set
            {
                try
                {
                    _summary = value;
                    if (_summary)
                        SummaryTitle = "جمع " + HeaderText;
                    else
                    {
                        SummaryTitle = "";
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }


        [Browsable(true)]
        [DefaultValue("")]
        [DisplayName("عنوان فیلد محاسباتی")]
        public string SummaryTitle { get; set; }

        [Browsable(false)]
        public decimal Total
        {
            get
            {
                return _total;
            }
            set
            {
                _total = value;
            }
        }
        /// <summary>
        /// Excluded from binary serialization along with the per-page total; both constructors
        /// start them at zero.
        /// </summary>
        [NonSerialized]
        private decimal _total;

        [Browsable(false)]
        public decimal TotalPerPage
        {
            get
            {
                return _totalPerPage;
            }
            set
            {
                _totalPerPage = value;
            }
        }

        [NonSerialized]
        private decimal _totalPerPage;
       
        private int _footerWidth;
        private int _width;

        [DisplayName("پهنا")]
        [DefaultValue(100)]
        [Browsable(true)]
        public int Width
        {
            get
            {
                return _width;
            }
            set
            {
                _width = value;
                // While the footer width has not been given a different value, it tracks the
                // width: setting Width to 150 also makes FooterWidth 150.
                if (!_userChanged) _footerWidth = _width;
            }
        }

        [Browsable(true)]
        [DefaultValue(100)]
        [DisplayName("پهنای پاورقی")]
        public int FooterWidth
        {
            get
            {
                return _footerWidth;
            }
            set
            {
                _footerWidth = value;
                // The flag is true only while the footer width differs from the current width. For
                // example, FooterWidth 120 against Width 150 sets it, and setting FooterWidth back
                // to 150 clears it, so Width changes are followed again.
                _userChanged = (_footerWidth != Width);
            }
        }

        [DefaultValue("#,##0;(#,##0)")]
        [Browsable(true)]
        [DisplayName("قالب پاورقی")]
        public string FooterMask { get; set; }

        [DefaultValue(false)]
        [Browsable(true)]
        [DisplayName("مالی")]
        public bool Currency { get; set; }
        

        public Column()
        {Total = 0;TotalPerPage = 0;
        }

        /// <summary>
        /// Chains to the name constructor for defaults, then overrides them. Because the flag is
        /// still false at this point, the footer width takes the grid column's width.
        /// </summary>
        public Column(DataGridViewColumn column,int printIndex)
            : this(column.Name)
        {
            _column = column;

             Width = column.Width;
            
            Name = column.Name;
            HeaderText = column.HeaderText;

            Index = column.Index;
            PrintIndex = printIndex;
        }
        private bool _userChanged = false;

        public Column(string name)
        {

            TotalPerPage = 0;
            Total = 0;

            Width = 100;
            Name = name;
            HeaderText = "";
            ReportTotal = 0;
            Index = 0;
            PrintIndex = 0;
            PrintSeriesIndex = 0;
            IsPrintable = true;
            IsRowNumber = false;
            // Setting Summary to false here also sets SummaryTitle to an empty string.
            Summary = false;
            // Equals the width set above, so the flag stays false.
            FooterWidth = 100;
            FooterMask = "#,##0;(#,##0)";
            Currency = false;
        }


        private static List<System.Type> GetSummarizableTypes()
        {
           
            // A new list is built on every call. Matching is by exact type, so nullable or other
            // numeric types such as byte do not count; the repeated int and double entries do not
            // change Contains.
            return  new List<Type>(new Type[] { typeof(int),
                    typeof(float),typeof(double),typeof(decimal),typeof(int),typeof(long),typeof(short),typeof(double)});
        }

        /// <summary>
        /// این نوع فیلد قابل محاسبه هست
        /// </summary>
        public static bool SummarizableTypes(Type type)
        {
            return GetSummarizableTypes().Contains(type);
        }
        public bool SummarizableTypes()
        {
            // Uses the value type of the attached grid column.
            if (_column == null) return false;
            return GetSummarizableTypes().Contains(_column.ValueType);
        }



        #region IComparable Members

        public int CompareTo(object obj)
        {
           
                Column other = (Column)obj;
                // Gives ascending PrintIndex order: 3 against 5 gives -2. An argument that is not
                // a Column throws on the cast.
                return this.PrintIndex - other.PrintIndex;
        }

        #endregion


        public void ResetColumn(DataGridViewColumn column)
        {
            _column = column;
        }

        #region IXmlSerializable Members

        public System.Xml.Schema.XmlSchema GetSchema()
        {
            // Returns no schema; reading and writing are left to the two methods below.
            return null;
        }

        public void ReadXml(System.Xml.XmlReader reader)
        {
           // Fills this existing instance from the reader through the shared helper.
           Serialization.CustomSerializerUtil.Deserilize(reader, this);
        }

        public void WriteXml(System.Xml.XmlWriter writer)
        {
            Serialization.CustomSerializerUtil.Serialize(writer, this);
        }

        #endregion
    }
}
