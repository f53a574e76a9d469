/*
 * A debug menu page whose constructor and gui both do nothing.
 */
using UnityEngine;

namespace DebugMenuPages
{
    public class DebugPurchase
    {
        public DebugPurchase()
        {
        }

        public void gui()
        {
        }
    }
}
