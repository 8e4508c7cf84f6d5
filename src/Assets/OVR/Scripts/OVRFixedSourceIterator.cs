/*
 * Declares a callback taking a Unity object, a last-in-set flag and a selected index.
 */
using System;

namespace Assets.OVR.Scripts
{
    public delegate void FixMethodDelegate(UnityEngine.Object obj, bool isLastInSet, int selectedIndex);
}
