/*
 * Holds the print settings for one grid: flags, indent, per-row-type styles, a title, a page row
 * limit and the list of columns. Attributes give each property a category and display name for a
 * property editor. Print progress is kept in PrintedRowIndex and PrintedSomeRows, which are left
 * out of both binary and XML serialization. XML reading and writing are handed to
 * CustomSerializerUtil through IXmlSerializable. ColumnsMementoArray exposes the column list as an
 * array: reading it copies the list out, and setting it replaces the list's contents.
 */
using System.Collections.Generic;
using System.ComponentModel;

using System.Xml.Serialization;
using System.Xml;
using System.Xml.Schema;
using CydeZo.Util;
using CydeZo.Serialization;
using System;


namespace CydeZo.Settings
{
    [Serializable]
    public class GridRowSettings : IXmlSerializable
    {
        /// <summary>
        /// NonSerialized drops the print-progress fields from binary serialization, so after
        /// deserialization they hold their type defaults (0 and false) rather than the
        /// constructor's -1.
        /// </summary>
        [NonSerialized]
        private int _printedRowIndex;
        [NonSerialized]
        private bool _printedSomeRows;

        /// <summary>
        /// Backing list for Columns; it stays null until Columns is first read.
        /// </summary>
        [CydeZo.Util.Browsable(false)]
        private List<Column> _columns;

        /// <summary>
        /// Creates four separate RowStyle objects, so editing one row style does not alter another.
        /// Every printable flag starts as true.
        /// </summary>
        public GridRowSettings()
        {
            // Starts at -1, the same value its DefaultValue attribute states.
            PrintedRowIndex = -1;
            PrintedSomeRows = false;
            this.Indent = 0;
            this.Printable = true;
            this.IsColTitlesPrintable = true;
            this.IsSummaryPrintable = true;
            this.TitleRowStyle = new RowStyle();
            this.OddDataRowStyle = new RowStyle();
            this.EvenDataRowStyle = new RowStyle();
            this.ReportSummaryRowStyle = new RowStyle();
            this.Title = "g";


            this.DoScrollOnPrint = true;

        }

        /// <summary>
        /// XmlIgnore keeps this print position out of XML output as well.
        /// </summary>
        [DefaultValue(-1), CydeZo.Util.Browsable(false), XmlIgnore]
        public int PrintedRowIndex
        {
            get { return _printedRowIndex; }
            set { _printedRowIndex = value; }
        }

        [DefaultValue(false), XmlIgnore, CydeZo.Util.Browsable(false)]
        public bool PrintedSomeRows
        {
            get { return _printedSomeRows; }
            set { _printedSomeRows = value; }
        }

        private bool _printable;
        [Category("تنظيمات جدول")]
        [ReadOnly(false)]
        [CydeZo.Util.Browsable(false)]
        [DefaultValue(true)]
        [DisplayName("چاپ شدنی")]
        public bool Printable
        {
            get { return _printable; }
            set { this._printable = value; }
        }

        private int _indent;
        [Category("تنظيمات جدول")]
        [DisplayName("فاصله از لبه")]
        [CydeZo.Util.Browsable(true)]
        [ReadOnly(false)]
        [DefaultValue(0)]
        public int Indent
        {
            get { return _indent; }
            set { this._indent = value; }
        }

        private RowStyle _titleRowStyle;
        [Category("تنظيمات سطرها")]
        [DisplayName("قالب سر ستون ها")]
        [CydeZo.Util.Browsable(true)]
        [ReadOnly(false)]
        [DefaultValue(null)]
        public RowStyle TitleRowStyle
        {
            get { return _titleRowStyle; }
            set { _titleRowStyle = value; }
        }

        private RowStyle _oddDataRowStyle;

        [Category("تنظيمات سطرها")]
        [DisplayName("تنظيمات سطرهای فرد")]
        [CydeZo.Util.Browsable(true)]
        [ReadOnly(false)]
        [DefaultValue(null)]
        public RowStyle OddDataRowStyle
        {
            get { return _oddDataRowStyle; }
            set { _oddDataRowStyle = value; }
        }

        private RowStyle _evenDataRowStyle;
        [Category("تنظيمات سطرها")]
        [DisplayName("تنظيمات سطرهای زوج")]
        [CydeZo.Util.Browsable(true)]
        [ReadOnly(false)]
        [DefaultValue(null)]
        public RowStyle EvenDataRowStyle
        {
            get { return _evenDataRowStyle; }
            set { _evenDataRowStyle = value; }
        }

        private RowStyle _reportSummaryRowStyle;
        [Category("تنظيمات سطرها")]
        [DisplayName("تنظيمات سطر محاسباتی")]
        [CydeZo.Util.Browsable(true)]
        [ReadOnly(false)]
        [DefaultValue(null)]
        public RowStyle ReportSummaryRowStyle
        {
            get { return _reportSummaryRowStyle; }
            set { _reportSummaryRowStyle = value; }
        }

        private bool _summaryPrintable;
        [Category("قابليت چاپ")]       
        [DefaultValue(true)]
        [DisplayName("چاپ باند خلاصه")]
        [CydeZo.Util.Browsable(false)]
        public bool IsSummaryPrintable
        {
            get { return _summaryPrintable; }
            set { this._summaryPrintable = value; }
        }

        /// <summary>
        /// Never returns null: the first read creates an empty list, and later reads return that
        /// same list, so callers' changes persist.
        /// </summary>
        [XmlIgnore]
        public List<Column> Columns
        {
            get
            {
                if (_columns == null)
                {
                    _columns = new List<Column>();
                }
                return _columns;
            }
        }

        private bool _colTitlesPrintable;
        [Category("تنظيمات جدول")]
        [DisplayName("چاپ سرستون ها")]
        [DefaultValue(true)]
        [CydeZo.Util.Browsable(true)]      
        public bool IsColTitlesPrintable
        {
            get { return _colTitlesPrintable; }
            set { this._colTitlesPrintable = value; }
        }
        private string _title;
        [Category("تنظيمات جدول")]
        [DisplayName("عنوان")]
        [DefaultValue(null)]
        [CydeZo.Util.Browsable(true)]
        [ReadOnly(false)]
        public string Title
        {
            get { return this._title; }
            set { this._title = value; }
        }

        bool _scrollOnPrint;
        [Category("تنظيمات جدول")]
        [DisplayName("حرکت برروی گرید هنگام چاپ")]
        [DefaultValue(true)]
        [CydeZo.Util.Browsable(false)]
        [ReadOnly(true)]
        public bool DoScrollOnPrint
        {
            get { return this._scrollOnPrint; }
            set { this._scrollOnPrint = value; }
        }

        private int _numberOfRowsPerPage;

        [Category("تنظيمات جدول")]
        [CydeZo.Util.Browsable(true)]
        [ReadOnly(false)]
        [DefaultValue(0)]
        [DisplayName("حدکثر تعداد ردیف در صفحه")]
        public int NumberOfRowsPerPage
        {
            get
            {
                return _numberOfRowsPerPage;
            }
            set
            {
                _numberOfRowsPerPage = value;
            }
        }

        /// <summary>
        /// Array form of Columns used for XML. The getter builds a new array that still holds the
        /// same Column objects, so reordering or resizing it leaves the list untouched.
        /// </summary>
        [XmlArray]
        [System.ComponentModel.Browsable(false)]
        public Column[] ColumnsMementoArray
        {
            get
            {
                return this.Columns.ToArray();
            }
            set
            {
                // The list is cleared before adding, so the result holds exactly the given items.
                // A null value makes AddRange throw ArgumentNullException after the clear has
                // already emptied the list.
                this.Columns.Clear();
                this.Columns.AddRange(value);
            }
        }


        #region IXmlSerializable Members

        /// <summary>
        /// Returning null is allowed by IXmlSerializable when no schema is supplied.
        /// </summary>
        public System.Xml.Schema.XmlSchema GetSchema()
        {
            return null;
        }

        /// <summary>
        /// Both directions pass this whole instance to CustomSerializerUtil, so which members are
        /// read or written is decided there rather than by the Xml attributes on this class.
        /// </summary>
        public void ReadXml(XmlReader reader)
        {
            CustomSerializerUtil.Deserilize(reader, this);
        }

        public void WriteXml(XmlWriter writer)
        {
            CustomSerializerUtil.Serialize(writer, this);
        }

        #endregion
    }
}
