/*
 * Callback type that reports a progress text with the current and maximum step.
 */
using System;

namespace Miritra.Zaltanex.TRI_KA_2.Forms
{
    delegate void UpdateProgress(String progressInfo, int currentstep, int maxsteps);
}
