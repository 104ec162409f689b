using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace CydeZo.Configuration
{
  /// <summary>
  /// Named key/value settings kept as rows of one DataTable, named after Key, inside a DataSet.
  /// Changes stay in memory until Save writes the file.
  /// </summary>
  public class ConfigurationManager
  {
    private DataSet _myDataSet;

    private string _key;
    private string _pathName;

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="pathName">Configuration File Path</param>
    public ConfigurationManager(string pathName) : this(pathName, "Setting")
    {
    }

    /// <summary>
    /// Constructor with key value specification
    /// </summary>
    /// <param name="pathName">Configuration File Path</param>
    /// <param name="key">Configuration Parent Node</param>
    public ConfigurationManager(string pathName, string key)
    {
      // Key must be set before CreateDataTable runs, because the table is named after it.
      Key = key;
      PathName = pathName;

      // A missing file gives an empty table; no file is created until Save.
      if (!File.Exists(pathName))
      {
        CreateDataTable();
      }
      else
      {
        try
        {
          //DataSet winding
          XmlReaderSettings readerSettings = new XmlReaderSettings();
          // A file containing a DTD makes reading throw, which lands in the catch below and starts
          // with an empty table.
          readerSettings.DtdProcessing = DtdProcessing.Prohibit;
          readerSettings.XmlResolver = null;
          using (XmlReader reader = XmlReader.Create(pathName, readerSettings))
          {
            MyDataSet.ReadXml(reader);
          }
            

          //check if the file is empty
          if (MyDataSet.Tables.Count == 0)
          {
            CreateDataTable();
          }

          //test if the key exists from the case sensitive of its name
          //if not, create a new table
          if (MyDataSet.Tables[key] == null)
          {
            // A file holding other tables keeps them; this table is added alongside and Save
            // writes all of them.
            CreateDataTable();
          }
        }
        catch (System.Exception ex)
        {
            // After any read failure the user sees the message and the store continues empty. The
            // next Save overwrites the file at PathName.
            CreateDataTable();
            MessageBox.Show(ex.Message, "خطا");
        }
      }
    }

    /// <summary>
    /// Gets Key index
    /// </summary>
    protected int KeyIndex
    {
      get
      {
        // Column positions match CreateDataTable: the key in column 0, the value in column 1. A
        // loaded file must follow the same order.
        return 0;
      }
    }

    /// <summary>
    /// Gets Value index
    /// </summary>
    protected int ValueIndex
    {
      get
      {
        return 1;
      }
    }

    /// <summary>
    /// Data set for XML file
    /// </summary>
    protected DataSet MyDataSet
    {
      get
      {

        if (_myDataSet == null)
        {
          _myDataSet = new DataSet("Settings");
        }

        return _myDataSet;
      }
    }

    /// <summary>
    /// Gets or sets the Key string value for the configuration
    /// </summary>
    public string Key
    {
      get { return _key; }
      protected set { _key = value; }
    }

    /// <summary>
    /// Gets or sets PathName string value for the configuration
    /// </summary>
    public string PathName
    {
      get { return _pathName; }
      protected set { _pathName = value; }
    }

    /// <summary>
    /// Key based indexer
    /// if the required value does not exist, return System.DBNull.Value
    /// </summary>
    public System.Object this[string keyName]
    {
      get
      {
        if (String.IsNullOrEmpty(keyName))
        {
          throw new System.Exception("You did not specify a valid key name!");
        }

        // Names are trimmed and compared ignoring case, so " Width " and "width" find the same
        // row.
        keyName = keyName.Trim();

        if (keyName == "")
        {
          throw new System.Exception("You did not specify a valid key name!");
        }

        // Tables[Key] always exists here, because the constructor creates it on every path. The
        // first matching row wins, and DBNull is returned when none matches.
        for (int i = 0; i <= MyDataSet.Tables[Key].Rows.Count - 1; i++)
        {
          string res = MyDataSet.Tables[Key].Rows[i][KeyIndex].ToString();

          if (String.Compare(res, keyName, true) == 0)
          {
            return MyDataSet.Tables[Key].Rows[i][ValueIndex];
          }
        }

        return System.DBNull.Value;
      }
      set
      {
        if (String.IsNullOrEmpty(keyName))
        {
          throw new System.Exception("You did not specify a valid key name!");
        }

        keyName = keyName.Trim();

        if (keyName == "")
        {
          throw new System.Exception("You did not specify a valid key name!");
        }

        // Non-null values are stored as trimmed strings: 12 becomes "12", and " x " becomes "x".
        // Null and DBNull are stored unchanged.
        if (value != null && !(value is System.DBNull))
        {
          value = value.ToString().Trim();
        }

        bool found = false;

        for (int i = 0; i <= MyDataSet.Tables[Key].Rows.Count - 1; i++)
        {
          string res = MyDataSet.Tables[Key].Rows[i][KeyIndex].ToString();

          if (String.Compare(res, keyName, true) == 0)
          {
            found = true;

            MyDataSet.Tables[Key].Rows[i][ValueIndex] = value;
            break;
          }
        }

        if (!found)
        {
          // A new row stores the trimmed name, so later lookups match it.
          DataRow dr = MyDataSet.Tables[Key].NewRow();

          dr[KeyIndex] = keyName;
          dr[ValueIndex] = value;

          MyDataSet.Tables[Key].Rows.Add(dr);
        }

      }
    }

    /// <summary>
    /// Creates a DataTable
    /// </summary>
    protected void CreateDataTable()
    {
      // An empty Key falls back to "Setting", the same default the one-argument constructor
      // passes.
      if (String.IsNullOrEmpty(Key))
      {
        this.Key = "Setting";
      }

      DataTable tbl;
      DataColumn col;

      tbl = new DataTable(Key);

      col = new DataColumn("Key", typeof(string));
      col.Caption = "Key";
      // A string longer than 32767 characters makes the assignment throw ArgumentException.
      col.MaxLength = 32767;
      col.DefaultValue = "";
      col.AllowDBNull = true;
      tbl.Columns.Add(col);

      col = new DataColumn("Value", typeof(string));
      col.Caption = "Value";
      col.MaxLength = 32767;
      col.DefaultValue = "";
      col.AllowDBNull = true;
      tbl.Columns.Add(col);

      //Add DataTable to the DataSet
      MyDataSet.Tables.Add(tbl);
    }

    /// <summary>
    /// Drops the whole set of configuration data
    /// </summary>
    public void Clear()
    {
      // Removes rows only, so the table and its columns stay. The file is unchanged until Save.
      MyDataSet.Tables[Key].Rows.Clear();
    }

    /// <summary>
    /// writes-serilizes the configuration data into XML
    /// </summary>
    public void Save()
    {
      // Overwrites the file at PathName with the current data, without a schema.
      MyDataSet.WriteXml(PathName);
    }
  }
}
