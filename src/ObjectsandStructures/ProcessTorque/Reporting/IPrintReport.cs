/*
 * Report printing: sections, page settings and a Print method that takes the PrintDocument. It is
 * internal to the assembly.
 */
using System.Collections.Generic;
using System.Drawing.Printing;

namespace BatchCapture.ObjectsandStructures.ProcessTorque.Reporting
{
    interface IPrintReport
    {
        List<IPrintingSection> PrintingSections { get; set; }

        PageSettings PageSettings { get; set; }

        void Print(PrintDocument pd);
    }
}
