using System;
using UnityEngine;
/* This code deserializes Unity variables into C#.
   Note that Math and Colors are special cases in uScript.

   Any custom code added here needs to be declared as event nodes and function nodes.
   These nodes must be added to uScript folder and exposed to users from there.
*/


    public class uScriptUserTypes
    {
        /// <summary>
        /// Names the user type exposed to uScript graphs.
        /// </summary>
        public string Types = "BossBase";
    }
