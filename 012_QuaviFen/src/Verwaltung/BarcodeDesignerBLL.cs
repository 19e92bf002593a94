/*
 * Scans a folder for .dll files and loads each assembly. It creates one instance of every public,
 * non-abstract type implementing IxnoRix.IBarcode, initializes it and collects it. Any exception
 * while handling a file skips the rest of that file's types. Instances already added from that
 * file stay in the list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using IxnoRix;

namespace QuaviFen.Verwaltung
{
    public static class BarcodeDesignerBLL
    {
        public static List<IBarcode> GetAvailableBarcodes(string dllPath)
        {
            Type iBarcode = typeof(IBarcode);

            List<IBarcode> barcodes = new List<IBarcode>();

            // Directory.GetFiles is called outside the try, so an invalid or nonexistent dllPath
            // throws to the caller instead of giving an empty list.
            string[] dllFileNames = Directory.GetFiles(dllPath, "*.dll");

            foreach (string dllFilePath in dllFileNames)
            {
                FileInfo dllFileInfo = new FileInfo(dllFilePath);

                try
                {
                    Assembly assembly = Assembly.LoadFrom(dllFileInfo.FullName);

                    if (assembly != null)
                    {
                        Type[] types = assembly.GetTypes();
                        if (types.Length > 0)
                        {
                            foreach (Type t in types)
                            {
                                if (t.IsPublic)
                                {
                                    if (!t.IsAbstract)
                                    {
                                        // The match is by interface name and ignores case. A
                                        // same-named interface from another assembly also matches,
                                        // and the cast below then throws into the catch.
                                        Type tInterface = t.GetInterface("IxnoRix.IBarcode", true);
                                        if (tInterface != null)
                                        {
                                            IBarcode barcode = (IBarcode)Activator.CreateInstance(assembly.GetType(t.ToString()));

                                            barcode.InitializeBarcodeTemplate(false);

                                            barcodes.Add(barcode);

                                        }


                                    }
                                }
                            }
                        }
                    }

                }
                catch
                {
                    //Fehler beim Laden der Plugin-DLL
                }


            }

            return barcodes;
        }

    }
}
