// Stand-in for the Unity engine (not rebuilt here): the base of every engine object. A destroyed object
// reads as null, as in Unity.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        public virtual string name { get; set; }

        public static implicit operator bool(Object o) => o is object && !o.destroyed;

        public static bool operator ==(Object a, Object b) => a ? (object)a == b : !b;

        public static bool operator !=(Object a, Object b) => !(a == b);

        public override bool Equals(object other) => base.Equals(other);

        public override int GetHashCode() => base.GetHashCode();

        public override string ToString() => name;

        /// <summary>
        /// Unity destroys after the current frame's updates; this stub marks the object at once, so
        /// it reads as null straight after the call.
        /// </summary>
        public static void Destroy(Object obj)
        {
            if (!obj)
                return;
            if (obj is GameObject go)
            {
                foreach (Transform child in go.transform.children.ToArray())
                    Destroy(child.gameObject);
                go.transform.parent = null;
                Engine.objects.Remove(go);
                foreach (Component c in go.components)
                    c.destroyed = true;
            }
            obj.destroyed = true;
        }

        public static void DontDestroyOnLoad(Object target)
        {
            (target as GameObject ?? ((Component)target).gameObject).kept = true;
        }

        public static T[] FindObjectsOfType<T>(bool includeInactive = false) where T : Object
        {
            var found = new List<T>();
            foreach (GameObject go in Engine.objects.Where(o => includeInactive || o.activeInHierarchy))
            {
                if (go is T t)
                    found.Add(t);
                found.AddRange(go.components.OfType<T>());
            }
            return found.ToArray();
        }

        public static T FindObjectOfType<T>() where T : Object => FindObjectsOfType<T>().FirstOrDefault();

        /// <summary>
        /// A copy of a GameObject with copies of its components at that place; the copies get Awake.
        /// </summary>
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            // Only a GameObject original is handled here; Unity also clones a component's object
            // and returns the copy's matching component.
            var source = original as GameObject;
            var copy = new GameObject(source.name + "(Clone)") { tag = source.tag, layer = source.layer };
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            copy.transform.localScale = source.transform.localScale;
            foreach (Component c in source.components.Where(c => !(c is Transform)))
                copy.Attach(c.Copy());
            return copy as T;
        }
    }
}
