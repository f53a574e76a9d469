/*
 * A debug menu page whose constructor and gui both do nothing.
 */
using UnityEngine;

namespace DebugMenuPages
{
    public class DebugWebApi
    {
        public DebugWebApi()
        {
        }

        public void gui()
        {
        }
    }
}
