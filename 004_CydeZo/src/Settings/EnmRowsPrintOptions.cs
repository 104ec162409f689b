/*
 * Which grid rows to print: all, selected or current. The explicit values keep saved settings
 * stable.
 */
using System;
using System.Xml.Serialization;


namespace CydeZo.Settings
{
    [Serializable]
    public enum EnmRowsPrintOptions:int
    {        
        AllRows = 0,
        SelectedRows = 1,
        CurRows = 2,
    }
}
