/*
 * Holds a button's visual data alone: two scene objects and up/down values, with no touch or
 * command state.
 */
using pellaNo.Collections;
using pellaNo.Objects;
using UnityEngine;

namespace pellaNo.Manager
{
    public class SButtonVisualInfo
    {
        public gtSceneObject            primaryObject;
        public gtSceneObject            secondaryObject;
        
        public int                      up;
        public int                      down;
    }
}
