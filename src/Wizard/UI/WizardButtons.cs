/*
 * Flag values that combine bitwise; Back | Next gives 3.
 */
using System;

namespace Wizard.UI
{
    [Flags]
    public enum WizardButtons
    {
        None = 0x0,
        Back = 0x1,
        Next = 0x2,
        Finish = 0x4
    }
}
