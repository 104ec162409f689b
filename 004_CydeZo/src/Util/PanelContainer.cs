using System;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.ComponentModel;

namespace CydeZo.Util
{
	/// <summary>
	/// A host panel whose controls can be placed on the report header or footer. Only the panel's
	/// name is saved with a layout.
	/// </summary>
	[Serializable]
	public class PanelContainer
	{
		[NonSerialized]
		private Panel _panel;
		private string _panelName;

		public PanelContainer()
		{
			_panel = null;
			_panelName = "";
		}
		[
#region "Designer"
		Category("تنظیمات"),
		DisplayName("پنل"),
		XmlIgnore,
		DefaultValue(null)
		#endregion
		]
		public Panel MyPanel
		{
			get
			{
				return _panel;
			}
			set {
				_panel = value;
				_panelName = value != null ? value.Name : "";
			}
		}

		[System.ComponentModel.Browsable(false)]
		public string PanelName
		{
			get
			{
				return _panelName;
			}
			set
			{
				_panelName = value;
			}
		}
	}
}
