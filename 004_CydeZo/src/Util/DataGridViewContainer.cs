/*
 * Wraps a DataGridView for a report, together with a printable flag and a title. The grid property
 * is XmlIgnore, while DataGridViewName keeps the grid's name as a plain string. Assigning a grid
 * copies its Name into both Title and DataGridViewName.
 */
using System.Xml.Serialization;
using System.Windows.Forms;
using System.ComponentModel;

namespace CydeZo.Util
{
	public class DataGridViewContainer
	{
		[XmlIgnore]
		private DataGridView _dataGridView;
		private string _dataGridViewName;

		public DataGridViewContainer()
		{
			_dataGridView = null;
			Printable = true;
			Title = "";
		}
		[
#region "Designer"
		Category("تنظیمات"),
		DisplayName("جدول گزارش"),
		XmlIgnore,
		DefaultValue(null)
		#endregion
		]
		public DataGridView MyDataGridView
		{
			get
			{
				return _dataGridView;
			}
			// Assigning a grid named "grid1" sets Title and DataGridViewName to "grid1", replacing
			// any earlier Title. Assigning null sets both to "".
			set {
				_dataGridView = value;
				Title = value != null ? value.Name : "";
				if (_dataGridView != null)
					_dataGridViewName = value.Name;
				else
					_dataGridViewName = "";
			}
		}
		[
#region "Designer"
		Category("وضعیت پرینت"),
		DisplayName("چاپ شدنی"),
		DefaultValue(true)
		#endregion
		]
		public bool Printable
		{
			get;
			set;
		}

		[
#region "Designer"
		DisplayName("عنوان"),
		Category("ظاهر"),
		DefaultValue(null)
		#endregion
		]
		public string Title
		{
			get;
			set;
		}

		[System.ComponentModel.Browsable(false)]
		public string DataGridViewName
		{
			get
			{
				return _dataGridViewName;
			}
			// Setting the name directly leaves MyDataGridView and Title unchanged, so the two can
			// disagree.
			set
			{
				_dataGridViewName = value;
			}
		}
	}
}
