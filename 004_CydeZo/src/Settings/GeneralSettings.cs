/*
 * Holds a report's print and preview options, grouped by Category attributes for a property grid.
 * The options are read from and written to XML through CustomSerializerUtil, via IXmlSerializable.
 * Most options are plain auto-properties. Three per-page options for single-grid reports guard
 * their setters. When an owning AllSettings is attached, turning one of them on is accepted only
 * if IsSingleGrid finds exactly one printable grid row. Otherwise a message box is shown and the
 * old value stays. Turning any of them off is always accepted. Both constructors apply the same
 * defaults, but only one links the owner.
 */
using System;

using CydeZo.Util;
using CydeZo.Toolbox;
using System.ComponentModel;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using CydeZo.Serialization;

namespace CydeZo.Settings
{
	[Serializable]
	[CustomNestedSerializationAttribut(true)]
	public class GeneralSettings : IXmlSerializable
	{
		/// <summary>
		/// Owner read by IsSingleGrid. While it is null, the three single-grid setters store any
		/// value unchecked. It is assigned only by the AllSettings constructor here. Being
		/// internal, other code in the assembly can also set it.
		/// </summary>
		internal AllSettings _allSettings = null;

		[CydeZo.Util.Browsable(true)]
		[Category("1) تنظیمات سربرگ و پاورقی"),
		DefaultValue(true),
		DisplayName("100) چاپ سربرگ گزارش")]
		public bool PrintReportHeader
		{
			get;
			set;
		}

		[CydeZo.Util.Browsable(true),
		Category("1) تنظیمات سربرگ و پاورقی"), DefaultValue(true), DisplayName("105) چاپ پاورقی گزارش")]
		public bool PrintReportFooter
		{
			get;
			set;
		}

		[CydeZo.Util.Browsable(true),
		Category("1) تنظیمات سربرگ و پاورقی"), DefaultValue(false), DisplayName("110) - چاپ سربرگ برای هر ردیف جدول اصلی - گزارشهای چند جدولی")]
		public bool PrintReportHeaderForEachRowOfMasterGrid
		{
			get;
			set;
		}

		[CydeZo.Util.Browsable(true),
CategoryAttribute("1) تنظیمات سربرگ و پاورقی"), DefaultValue(false), DisplayName("115) - چاپ پاورقی برای هر ردیف جدول اصلی - چند جدولی")]
		public bool PrintReportFooterForEachRowOfMasterGrid
		{
			get;
			set;
		}

		/// <summary>
		/// Backing field with a field initializer of false, so it starts false before any
		/// constructor runs.
		/// </summary>
		bool _PrintReportHeaderForEachPageWhenSingleGrid = false;
		[CydeZo.Util.Browsable(true),
		Category("1) تنظیمات سربرگ و پاورقی"),
		DefaultValue(false),
		DisplayName("120) چاپ سربرگ برای هر صفحه - تک جدولی ")]
		public bool PrintReportHeaderForEachPageWhenSingleGrid
		{
			get
			{
				return _PrintReportHeaderForEachPageWhenSingleGrid;
			}
			set
			{
				// With no owner the value is stored directly. With an owner holding two printable
				// rows, true makes IsSingleGrid return false and falls to the message box, leaving
				// the stored value unchanged. False is stored by the !value branch whatever the
				// grid count.
				if (_allSettings==null)
				{
					_PrintReportHeaderForEachPageWhenSingleGrid = value;
				}
				else  if (IsSingleGrid() && value)
					_PrintReportHeaderForEachPageWhenSingleGrid = value;
				else if (!value)
					_PrintReportHeaderForEachPageWhenSingleGrid = value;
				else
					System.Windows.Forms.MessageBox.Show("این قابلیت فقط برای گزارشهای تک جدولی فعال است");
			}
		}

		/// <summary>
		/// Backs AssumeSpaceOfFooterOnEachPageWhenSingleGrid. Neither constructor sets that
		/// property, so this initializer's false is its default.
		/// </summary>
		bool _PrintReportFooterForEachPageWhenSingleGrid = false;
		[CydeZo.Util.Browsable(true),
		DefaultValue(false),
		DisplayName("125) فضای خالی پاورقی برای هر صفحه - تک جدولی"),
		Category("1) تنظیمات سربرگ و پاورقی")]
		public bool AssumeSpaceOfFooterOnEachPageWhenSingleGrid
		{
			get
			{
				return _PrintReportFooterForEachPageWhenSingleGrid;
			}
			set
			{
				// Same guard as the header option: true needs either no owner or exactly one
				// printable grid row, and false is always stored.
				if (_allSettings==null)
				{
					_PrintReportFooterForEachPageWhenSingleGrid = value;
				}
				else  if (IsSingleGrid() && value)
					_PrintReportFooterForEachPageWhenSingleGrid = value;
				else if (!value)
					_PrintReportFooterForEachPageWhenSingleGrid = value;
				else
					System.Windows.Forms.MessageBox.Show("این قابلیت فقط برای گزارشهای تک جدولی فعال است");
			}
		}

		[CydeZo.Util.Browsable(true),
		Category("2) تنظیمات کلی"),
		DefaultValue(true),
		DisplayName("200) چاپ هر يک از سطرهای جدول اصلی در صفحه جديد - چند جدولی")]
		public bool PrintEachRowOfMasterInNewPage
		{
			get;
			set;
		}

		[CydeZo.Util.Browsable(false),
		Category("2) تنظیمات کلی"),
		DefaultValue(false),
		DisplayName("205) - چاپ عنوان ستونها فقط برای اولین سطرها - چند جدولی")]
		public bool PrintColTitlesOnlyForFirstRows 
		{
            get;
            set;
		}

		[CydeZo.Util.Browsable(false),
		Category("2) تنظیمات کلی"),
DefaultValue(true),
		DisplayName("210) - چاپ عنوان ستونها")]
		public bool PrintColumnTitles 
		{
            get;
            set;
		}

		bool _PrintColTitlesInNewPages = true;
		/// <summary>
		/// Backing field for PrintSummaryForEachPageWhenSingleGrid; both constructors also set it
		/// to false.
		/// </summary>
		bool _printSummaryForEachPageWhenSingleGrid=false;

		[CydeZo.Util.Browsable(true), Category("2) تنظیمات کلی"), DefaultValue(false),
		DisplayName("215) چاپ جمع پایین هر صفحه - تک جدولی")]
		public bool PrintSummaryForEachPageWhenSingleGrid
		{
			get
			{
				return _printSummaryForEachPageWhenSingleGrid;
			}
			set
			{
				// Same guard again: a rejected true only shows the message, so callers cannot tell
				// from the setter that nothing changed.
				if (_allSettings==null)
				{
					_printSummaryForEachPageWhenSingleGrid = value;
				}
				else  if (IsSingleGrid() && value)
					_printSummaryForEachPageWhenSingleGrid = value;
				else if (!value)
					_printSummaryForEachPageWhenSingleGrid = value;
				else
					System.Windows.Forms.MessageBox.Show("این قابلیت فقط برای گزارشهای تک جدولی فعال است");
			}
		}


		private CydeZo.Enums.EnmQualityOrSpeed _PreviewQuality;
		[CydeZo.Util.Browsable(true), Category("3) تنظیمات متفرقه"),
		DisplayName("300) کیفیت نمایش گزارش"), DefaultValue(Enums.EnmQualityOrSpeed.LowSpeedHighQuality)]
		public CydeZo.Enums.EnmQualityOrSpeed PreviewQuality//low speed high quality
		{
			get
			{
				return _PreviewQuality;
			}
			set
			{
				_PreviewQuality = value;
			}
		}

		private CydeZo.Enums.EnmQualityOrSpeed _PrintQuality;
		[CydeZo.Util.Browsable(false),
		Category("3) تنظیمات متفرقه"),
		DisplayName("305) کیفیت چاپ  گزارش"),
		DefaultValue(Enums.EnmQualityOrSpeed.LowSpeedHighQuality)]
		public CydeZo.Enums.EnmQualityOrSpeed PrintQuality//low speed high quality
		{
			get
			{
				return _PrintQuality;
			}
			set
			{
				_PrintQuality = value;
			}
		}

		/// <summary>
		/// Created with the object, so PageNoStyle is non-null unless a caller assigns null.
		/// </summary>
		CydeZo.Toolbox.PageNoStyle _pageNoStyle = new CydeZo.Toolbox.PageNoStyle();
		[CydeZo.Util.Browsable(true),
CategoryAttribute("3) تنظیمات متفرقه"),
		DisplayName("310) قالب نمایش شماره صفحه")]
		[CustomNestedSerializationAttribut(true)]
		public CydeZo.Toolbox.PageNoStyle PageNoStyle
		{
			get
			{
				return _pageNoStyle;
			}
			set
			{
				_pageNoStyle = value;
			}
		}

		[CydeZo.Util.Browsable(false),
		Category("3) تنظیمات متفرقه"),
		DefaultValue(true),
		DisplayName("چاپ از راست به چپ")]
		public bool PrintRightToLeft
		{
			get;
			set;
		}


		[CydeZo.Util.Browsable(false),
		Category("3) تنظیمات متفرقه"),
		DisplayName("رفتار چاپ ردیف ها"),
		DefaultValue(EnmRowsPrintOptions.AllRows)]
		public EnmRowsPrintOptions RowsPrintOption
		{
			get;
			set;
		}

		[CydeZo.Util.Browsable(false),
		Category("3) تنظیمات متفرقه"),
		DefaultValue(null),
		DisplayName("طرح گزارش :")]
		public string PrintDocStyle
		{
			get;
			set;
		}

		/// <summary>
		/// Assigns the owner before the defaults. The single-grid options are set to false, which
		/// the guard always accepts, so construction never shows the message. IsSingleGrid is still
		/// evaluated for them, so the owner's MyGridRowSettings is read here.
		/// </summary>
		public GeneralSettings(AllSettings allSettings)
		{
			_allSettings = allSettings;
			PrintRightToLeft = true;
			PrintReportHeader = true;
			PrintReportFooter = true;
			PrintColumnTitles = true;
			PrintColTitlesOnlyForFirstRows = false;

			PrintEachRowOfMasterInNewPage = true;
			PrintReportHeaderForEachRowOfMasterGrid = false;
			PrintReportFooterForEachRowOfMasterGrid = false;
			PrintReportHeaderForEachPageWhenSingleGrid = false;
			PrintSummaryForEachPageWhenSingleGrid = false;
			PreviewQuality = Enums.EnmQualityOrSpeed.LowSpeedHighQuality;
			PrintQuality = Enums.EnmQualityOrSpeed.LowSpeedHighQuality;
			RowsPrintOption = EnmRowsPrintOptions.AllRows;
			PrintDocStyle = "";
		}

		/// <summary>
		/// Same defaults as the other constructor but with no owner. The single-grid setters
		/// therefore accept true without any grid check until _allSettings is assigned.
		/// </summary>
		public GeneralSettings()
		{
			PrintRightToLeft = true;
			PrintReportHeader = true;
			PrintReportFooter = true;
			PrintColumnTitles = true;
			PrintColTitlesOnlyForFirstRows = false;
			
			PrintEachRowOfMasterInNewPage = true;
			PrintReportHeaderForEachRowOfMasterGrid = false;
			PrintReportFooterForEachRowOfMasterGrid = false;
			PrintReportHeaderForEachPageWhenSingleGrid = false;
			PreviewQuality = Enums.EnmQualityOrSpeed.LowSpeedHighQuality;
			PrintQuality = Enums.EnmQualityOrSpeed.LowSpeedHighQuality;
			RowsPrintOption = EnmRowsPrintOptions.AllRows;
			PrintDocStyle = "";
			PrintSummaryForEachPageWhenSingleGrid = false;
		}

		/// <summary>
		/// Counts the printable entries in the owner's MyGridRowSettings and returns true only when
		/// the count is exactly 1. For example, three rows with one printable gives 1, so true.
		/// None printable gives 0, so false. Two printable gives false too. A missing owner or a
		/// null list returns true, so the setters are not blocked.
		/// </summary>
		protected bool IsSingleGrid()
		{
			int mycount = 0;
			if (_allSettings==null||_allSettings.MyGridRowSettings == null)
				return true;
			foreach (GridRowSettings gridRowSettings in _allSettings.MyGridRowSettings)
			{
				if (gridRowSettings.Printable)
					mycount++;
			}
			return (mycount == 1);
		}
		/// <summary>
		/// Returns null, so no schema is supplied for this type.
		/// </summary>
		public XmlSchema GetSchema()
		{
			return null;
		}

		/// <summary>
		/// Reading and writing are both handed to CustomSerializerUtil with this instance; this
		/// class adds no XML handling of its own.
		/// </summary>
		public void ReadXml(XmlReader reader)
		{
			CustomSerializerUtil.Deserilize(reader, this);
		}

		public void WriteXml(XmlWriter writer)
		{
			CustomSerializerUtil.Serialize(writer, this);
		}
	}
}
