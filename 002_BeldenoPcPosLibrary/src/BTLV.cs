/*
 * Encodes and decodes a flat text format where each entry is a 2-character tag, a 3-digit
 * zero-padded length, then the value. AddEntry adds to both the encoded string returned by
 * ToString and the child list; Open parses a string into children; Print renders them.
 */
using System;
using System.Collections.Generic;

namespace Beldeno.PcPosLibrary
{
    public class BTLV
    {
       private List<BTLV> children = new List<BTLV>();
       public String Tag = ""; // 0 or 2 chars
       public String Value = "";
       private String Data = ""; // raw data as a string


       public void AddEntry(String Tag, String Value)
       {
           if ( Value == null) return;

           // Example: tag "A" with value "hello" gives " A005hello"; lengths above 999 take four
           // digits.
           Data = Data + Tag.PadLeft(2, ' ') + Value.Length.ToString().PadLeft(3, '0') + Value;
           children.Add( new BTLV() { Tag = Tag, Value = Value} );
       }

       public BTLV Open(String d)
       {
           while (d.Length != 0)
           {
               // parse it
               BTLV child = new BTLV();
               child.Tag = d.Substring(0, 2);
               // Non-digit length text makes int.Parse throw; a value shorter than declared makes
               // Substring throw.
               int valueLength = int.Parse(d.Substring(2, 3));
               if (valueLength > 0)
               {
                   child.Value = d.Substring(5, valueLength);
               }
               // Drops the consumed entry; "AB003xyzCD000" leaves "CD000".
               d = d.Substring(5 + valueLength, d.Length - 5 - valueLength);

               children.Add(child);
           }
           return this;
       }

       public String Print(String indent)
       {
           String Acc = "";
           // A node without children prints its own tag and value; a parent prints each child on
           // its own line, indented by a further "--".
           if (children.Count == 0)
           {
               return indent + "TAG: [" + Tag + "] Value: [" + Value + "]";
           }
           else
           {
               foreach (BTLV btlv in children)
               {
                   Acc = Acc + btlv.Print(indent + "--")+"\r\n";
               }
           }
           return Acc; 
       }

       public override string ToString()
       {
           return Data;
       }
    }
}
