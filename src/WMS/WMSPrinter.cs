using System;

namespace WMS
{
    /// <summary>
    /// Klasa z warstwą Wrappera bezwzlędu na zaprzymizne ewentualnej klasy 
    /// oferujacej notfikacje o błedćh
    /// </summary>
    public abstract class Printer
    {
       
        public abstract void Print(String msg);
       public virtual void Print (Exception ex)
        {
            Print(ex.ToString());
        }

    }
    public class WMSPrinter
    {
        /// <summary>
        /// Null by default, in which case messages are dropped without error.
        /// </summary>
        public static Printer _printer;
        public  static void Print(string msg)
        {
            if (_printer == null) return;
            _printer.Print(msg);
        }
        /// <summary>
        /// Chosen for the SystemException caught while parsing bounding boxes; it prints the full
        /// exception text.
        /// </summary>
        public static void Print(SystemException ex)
        {
            Print(ex.ToString());
        }
           
    }

}
