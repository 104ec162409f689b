using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using CydeZo.Util;

namespace CydeZo.Memento
{
    /// <summary>
    /// Saved state of a header or footer designer: its width, its type, the host panels it draws
    /// from and its printable elements. The lists are saved through their array twins.
    /// </summary>
    [Serializable]
    public class DesignHeaderFooterMemento
    {
        private List<PanelContainer> _panelContainersMementos = new List<PanelContainer>();
        private List<PrintableControlMemento> _printableControlMementos = new List<PrintableControlMemento>();

        public int DesignerWidth { get; set; }

        public Enums.EnmHeaderFooterDesignerType DesignerType { get; set; }

        [XmlIgnore]
        public List<PanelContainer> PanelContainersMementos
        {
            get { return _panelContainersMementos; }
        }

        [XmlIgnore]
        public List<PrintableControlMemento> PrintableControlMementos
        {
            get { return _printableControlMementos; }
        }

        [System.ComponentModel.Browsable(false)]
        [XmlArray]
        public PanelContainer[] PanelContainersMementoArray
        {
            get { return _panelContainersMementos.ToArray(); }
            set
            {
                _panelContainersMementos.Clear();
                _panelContainersMementos.AddRange(value);
            }
        }

        [System.ComponentModel.Browsable(false)]
        [XmlArray]
        public PrintableControlMemento[] PrintableControlMementoArray
        {
            get { return _printableControlMementos.ToArray(); }
            set
            {
                _printableControlMementos.Clear();
                _printableControlMementos.AddRange(value);
            }
        }
    }
}
