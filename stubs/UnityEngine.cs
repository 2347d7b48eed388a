// Stand-in for the Unity engine (UnityEngine): objects, components, transforms, animator, audio,
// renderers and asset bundles, with only the members the plug-in and its host call. Written from
// those callers; not the engine's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using UnityEngine.Audio;
using UnityEngine.Rendering;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public class Object
    {
        private string objectName = "";
        private bool destroyed;

        public virtual string name { get => objectName; set => objectName = value; }

        // A destroyed object compares equal to null and converts to false.
        public static implicit operator bool(Object obj) => obj is not null && !obj.destroyed;
        public static bool operator ==(Object a, Object b) => !a && !b || a is not null && ReferenceEquals(a, b) && !a.destroyed;
        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object other) => ReferenceEquals(this, other);
        public override int GetHashCode() => RuntimeHelpers.GetHashCode(this);

        /// <summary>
        /// Destruction takes effect at once in this stub, whereas Unity defers Object.Destroy to
        /// the end of the current frame.
        /// </summary>
        public static void Destroy(Object obj)
        {
            if (obj)
                obj.OnDestroyed();
        }

        internal virtual void OnDestroyed() => destroyed = true;

        /// <summary>
        /// The body is empty in this stub, unlike Unity, which keeps the object alive across scene
        /// loads.
        /// </summary>
        public static void DontDestroyOnLoad(Object target) { }

        public static GameObject Instantiate(GameObject original)
        {
            GameObject clone = GameObject.Clone(original, null);
            clone.name = original.name + "(Clone)";
            clone.AwakeAll();
            return clone;
        }

        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            GameObject clone = GameObject.Clone(original, null);
            clone.name = original.name + "(Clone)";
            clone.transform.position = position;
            clone.transform.rotation = rotation;
            clone.AwakeAll();
            return clone;
        }

        /// <summary>Live objects of the scene (not prefabs) of the given kind.</summary>
        public static T[] FindObjectsOfType<T>() where T : Object =>
            GameObject.s_scene.Where(go => go.scene.IsValid()).SelectMany(go => go.components.Cast<Object>().Prepend(go)).OfType<T>().ToArray();
    }

    public class ScriptableObject : Object
    {
        public static T CreateInstance<T>() where T : ScriptableObject, new() => new T();
    }

    public sealed class GameObject : Object
    {
        internal static readonly List<GameObject> s_scene = new();
        internal readonly List<Component> components = new();
        internal bool isPrefab;

        public Transform transform { get; }
        public GameObject gameObject => this;
        public bool activeSelf { get; private set; } = true;
        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
        // Objects loaded from a bundle are prefabs, outside the scene; created ones are in it.
        public Scene scene => new(!transform.root.gameObject.isPrefab);

        public GameObject(string name = "")
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            components.Add(transform);
            s_scene.Add(this);
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type type)
        {
            Component component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            component.TryAwake();
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public T[] GetComponents<T>() => components.OfType<T>().ToArray();
        public T GetComponentInChildren<T>(bool includeInactive = false) => GetComponentsInChildren<T>(includeInactive).FirstOrDefault();

        public T[] GetComponentsInChildren<T>(bool includeInactive = false) =>
            Hierarchy().Where(go => includeInactive || go.activeInHierarchy).SelectMany(go => go.components.OfType<T>()).ToArray();

        /// <summary>
        /// Activating only runs pending Awake calls here, and deactivating sends nothing. Unity
        /// would also send OnEnable and OnDisable.
        /// </summary>
        public void SetActive(bool value)
        {
            activeSelf = value;
            if (value)
                AwakeAll();
        }

        internal IEnumerable<GameObject> Hierarchy() =>
            transform.Cast<Transform>().SelectMany(child => child.gameObject.Hierarchy()).Prepend(this);

        internal void AwakeAll()
        {
            foreach (Component component in Hierarchy().SelectMany(go => go.components).ToList())
                component.TryAwake();
        }

        internal static GameObject Clone(GameObject original, Transform parent)
        {
            GameObject clone = new(original.name) { activeSelf = original.activeSelf };
            clone.transform.SetParent(parent, false);
            clone.transform.localPosition = original.transform.localPosition;
            clone.transform.localRotation = original.transform.localRotation;
            clone.transform.localScale = original.transform.localScale;
            foreach (Component component in original.components.Where(c => c is not Transform))
                clone.components.Add(component.CloneFor(clone));
            foreach (Transform child in original.transform)
                Clone(child.gameObject, clone.transform);
            return clone;
        }

        internal override void OnDestroyed()
        {
            base.OnDestroyed();
            foreach (Transform child in transform)
                child.gameObject.OnDestroyed();
            foreach (Component component in components.ToList())
                component.OnDestroyed();
            transform.SetParent(null, false);
            s_scene.Remove(this);
        }
    }

    public class Component : Object
    {
        private bool awoken;
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }

        public T GetComponent<T>() => gameObject.GetComponent<T>();
        public T GetComponentInChildren<T>(bool includeInactive = false) => gameObject.GetComponentInChildren<T>(includeInactive);

        // Awake runs once, when the component is in the scene and active.
        internal void TryAwake()
        {
            if (awoken || !gameObject.scene.IsValid() || !gameObject.activeInHierarchy)
                return;
            awoken = true;
            Invoke("Awake");
        }

        /// <summary>
        /// The only messages this stub invokes are Awake and OnDestroy. Unity's other messages,
        /// such as OnEnable, Start and Update, are never called from here.
        /// </summary>
        private void Invoke(string method)
        {
            for (Type type = GetType(); type != null; type = type.BaseType)
            {
                MethodInfo info = type.GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                if (info != null)
                {
                    info.Invoke(this, null);
                    return;
                }
            }
        }

        internal Component CloneFor(GameObject owner)
        {
            Component clone = (Component)MemberwiseClone();
            clone.gameObject = owner;
            clone.awoken = false;
            return clone;
        }

        internal override void OnDestroyed()
        {
            if (awoken)
                Invoke("OnDestroy");
            base.OnDestroyed();
            gameObject.components.Remove(this);
        }
    }

    public class Behaviour : Component
    {
        /// <summary>
        /// Setting this only stores the flag. Unity also calls OnEnable or OnDisable when it
        /// changes.
        /// </summary>
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour { }

    public class Transform : Component, IEnumerable
    {
        private Transform parentTransform;
        private readonly List<Transform> children = new();

        public Vector3 localPosition { get; set; } = Vector3.zero;
        public Quaternion localRotation { get; set; } = Quaternion.identity;
        public Vector3 localScale { get; set; } = Vector3.one;
        public Transform parent => parentTransform;
        public Transform root => parentTransform == null ? this : parentTransform.root;
        public int childCount => children.Count;
        public Transform GetChild(int index) => children[index];
        public IEnumerator GetEnumerator() => children.ToList().GetEnumerator();

        public Vector3 lossyScale => parentTransform == null ? localScale : Vector3.Scale(parentTransform.lossyScale, localScale);

        public Vector3 position
        {
            get => parentTransform == null ? localPosition : parentTransform.TransformPoint(localPosition);
            set => localPosition = parentTransform == null ? value : parentTransform.InverseTransformPoint(value);
        }

        public Quaternion rotation
        {
            get => parentTransform == null ? localRotation : parentTransform.rotation * localRotation;
            set => localRotation = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value;
        }

        public Vector3 localEulerAngles => localRotation.eulerAngles;

        public Vector3 forward => rotation * Vector3.forward;
        public Vector3 up => rotation * Vector3.up;
        public Vector3 right => rotation * Vector3.right;

        public Vector3 TransformPoint(Vector3 point) => position + rotation * Vector3.Scale(lossyScale, point);

        public Vector3 InverseTransformPoint(Vector3 point)
        {
            Vector3 local = Quaternion.Inverse(rotation) * (point - position);
            Vector3 scale = lossyScale;
            return new Vector3(local.x / scale.x, local.y / scale.y, local.z / scale.z);
        }

        public void SetParent(Transform newParent) => SetParent(newParent, true);

        public void SetParent(Transform newParent, bool worldPositionStays)
        {
            Vector3 worldPosition = position;
            Quaternion worldRotation = rotation;
            parentTransform?.children.Remove(this);
            parentTransform = newParent;
            newParent?.children.Add(this);
            // Only the world position and rotation are kept here. Unity's SetParent with
            // worldPositionStays also adjusts the local scale to keep the world scale.
            if (worldPositionStays)
            {
                position = worldPosition;
                rotation = worldRotation;
            }
        }
    }

    // Rigidbodies in the scene are moved by Physics.Simulate, the host's frame step.
    public class Rigidbody : Component
    {
        internal static readonly List<Rigidbody> s_bodies = new();
        public Vector3 linearVelocity { get; set; }
        /// <summary>
        /// Physics.Simulate in this stub never applies angularVelocity, unlike Unity's physics,
        /// which turns the body by it.
        /// </summary>
        public Vector3 angularVelocity { get; set; }
        public bool useGravity { get; set; } = true;

        /// <summary>
        /// The rotation is set at once here, whereas Unity applies MoveRotation during the next
        /// physics step.
        /// </summary>
        public void MoveRotation(Quaternion rot) => transform.rotation = rot;

        private void Awake() => s_bodies.Add(this);
        private void OnDestroy() => s_bodies.Remove(this);
    }

    /// <summary>The ground: a flat terrain at its transform's height.</summary>
    public class Terrain : Behaviour
    {
        public static Terrain activeTerrain;
        /// <summary>
        /// This returns the terrain's world height. Unity's SampleHeight returns the height
        /// relative to the terrain's own position, so callers there add transform.position.y.
        /// </summary>
        public float SampleHeight(Vector3 worldPosition) => transform.position.y;
        private void Awake() => activeTerrain = this;
    }

    public enum QueryTriggerInteraction { UseGlobal, Ignore, Collide }

    public struct RaycastHit
    {
        public Vector3 point;
        public float distance;
    }

    public struct LayerMask
    {
        public int value;
        public static implicit operator LayerMask(int mask) => new() { value = mask };
        public static implicit operator int(LayerMask mask) => mask.value;
    }

    public static class Physics
    {
        public static Vector3 gravity = new(0f, -9.81f, 0f);

        /// <summary>A ray hits the terrain; nothing else has a collider here.</summary>
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance, int layerMask, QueryTriggerInteraction queryTriggerInteraction)
        {
            // The layer mask and trigger setting are ignored here, whereas Unity filters hits by
            // them.
            hitInfo = default;
            Vector3 dir = direction.normalized;
            if (!Terrain.activeTerrain || dir.y >= 0f)
                return false;
            float distance = (origin.y - Terrain.activeTerrain.SampleHeight(origin)) / -dir.y;
            if (distance < 0f || distance > maxDistance)
                return false;
            hitInfo = new RaycastHit { point = origin + dir * distance, distance = distance };
            return true;
        }

        /// <summary>Moves every body by its velocity (and gravity) over the step; the terrain stops it.</summary>
        public static void Simulate(float step)
        {
            foreach (Rigidbody body in Rigidbody.s_bodies.ToList())
            {
                if (body.useGravity)
                    body.linearVelocity += gravity * step;
                Vector3 position = body.transform.position + body.linearVelocity * step;
                float ground = Terrain.activeTerrain ? Terrain.activeTerrain.SampleHeight(position) : float.MinValue;
                if (position.y < ground)
                {
                    position.y = ground;
                    body.linearVelocity = new Vector3(body.linearVelocity.x, Mathf.Max(body.linearVelocity.y, 0f), body.linearVelocity.z);
                }
                body.transform.position = position;
            }
        }
    }

    /// <summary>The host sets the clock each frame.</summary>
    public static class Time
    {
        public static float time { get; set; }
        public static float deltaTime { get; set; } = 0.02f;
    }

    public enum KeyCode { JoystickButton0 = 330 }

    /// <summary>No keyboard or joystick is attached here; the game's ZInput carries the host's input.</summary>
    public static class Input
    {
        public static bool GetKey(KeyCode key) => false;
        public static bool GetKeyDown(KeyCode key) => false;
    }

    public static class Debug
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Log(object message) => Console.WriteLine(message);

        public static void LogWarning(object message) => Console.WriteLine("Warning: " + message);
    }

    public class RuntimeAnimatorController : Object { }
    public class Avatar : Object { }
    public enum AnimatorUpdateMode { Normal, Fixed, UnscaledTime }
    public enum AnimatorCullingMode { AlwaysAnimate, CullUpdateTransforms, CullCompletely }

    /// <summary>Holds its controller and parameters; there is no animation graph to play.</summary>
    public class Animator : Behaviour
    {
        private RuntimeAnimatorController controller;
        private Dictionary<string, object> parameters = new();

        public RuntimeAnimatorController runtimeAnimatorController
        {
            get => controller;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // A new controller starts from its own parameter defaults.
                controller = value;
                parameters = new Dictionary<string, object>();
            }
        }

        public Avatar avatar { get; set; }
        public bool applyRootMotion { get; set; }
        public AnimatorUpdateMode updateMode { get; set; }
        public AnimatorCullingMode cullingMode { get; set; }

        public void SetBool(string name, bool value) => parameters[name] = value;
        public bool GetBool(string name) => parameters.TryGetValue(name, out object value) && value is true;
        public void SetFloat(string name, float value) => parameters[name] = value;
        /// <summary>
        /// A trigger stays set in this stub, since no transition ever consumes it. Unity resets a
        /// trigger once a transition uses it.
        /// </summary>
        public void SetTrigger(string name) => parameters[name] = true;
        /// <summary>
        /// This evaluates nothing, whereas Unity's Animator.Update advances the animation by
        /// deltaTime.
        /// </summary>
        public void Update(float deltaTime) { }
    }

    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public AudioMixerGroup outputAudioMixerGroup { get; set; }

        // There is no sound device here: playing sends nothing anywhere.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Play() { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void PlayOneShot(AudioClip clip) { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void PlayOneShot(AudioClip clip, float volumeScale) { }
    }

    public class Mesh : Object { }

    public class Shader : Object
    {
        /// <summary>
        /// Find creates and caches a shader for any name, so it never returns null here. Unity
        /// returns null for a shader it does not have.
        /// </summary>
        private static readonly Dictionary<string, Shader> s_engineShaders = new();

        /// <summary>The engine's own shader of that name.</summary>
        public static Shader Find(string name) =>
            s_engineShaders.TryGetValue(name, out Shader shader) ? shader : s_engineShaders[name] = new Shader { name = name };
    }

    public class Material : Object
    {
        public Shader shader { get; set; }
    }

    public class MeshFilter : Component
    {
        public Mesh sharedMesh { get; set; }
    }

    public class Renderer : Component
    {
        public bool enabled { get; set; } = true;
        public Material[] sharedMaterials { get; set; } = Array.Empty<Material>();
        public ShadowCastingMode shadowCastingMode { get; set; }
        public bool receiveShadows { get; set; } = true;
        public LightProbeUsage lightProbeUsage { get; set; }
    }

    public class MeshRenderer : Renderer { }

    public enum SkinQuality { Auto, Bone1, Bone2, Bone4 }

    public class SkinnedMeshRenderer : Renderer
    {
        public Mesh sharedMesh { get; set; }
        public Transform[] bones { get; set; } = Array.Empty<Transform>();
        public Transform rootBone { get; set; }
        public SkinQuality quality { get; set; }
        public bool updateWhenOffscreen { get; set; }
    }

    public class ParticleSystem : Component { }
    public class ParticleSystemRenderer : Renderer { }
    public class Light : Behaviour { }

    /// <summary>
    /// Reads a placeholder bundle: a text file with one asset a line, its name and then either
    /// "controller" or the components of its prefab ("ItemDrop:&lt;item type&gt;" sets the item type).
    /// </summary>
    public class AssetBundle : Object
    {
        private readonly Dictionary<string, Object> assets = new();

        public static AssetBundle LoadFromStream(Stream stream)
        {
            AssetBundle bundle = new();
            using StreamReader reader = new(stream);
            foreach (string line in reader.ReadToEnd().Split('\n').Select(l => l.Trim()).Where(l => l.Length > 0 && !l.StartsWith("#")))
            {
                string[] parts = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
                bundle.assets[parts[0]] = parts[1] == "controller"
                    ? new RuntimeAnimatorController { name = parts[0] }
                    : LoadPrefab(parts[0], parts.Skip(1));
            }
            return bundle;
        }

        private static GameObject LoadPrefab(string name, IEnumerable<string> parts)
        {
            GameObject prefab = new(name) { isPrefab = true };
            GameObject.s_scene.Remove(prefab);
            foreach (string part in parts)
            {
                string[] kind = part.Split(':');
                Component component = prefab.AddComponent(Type.GetType("UnityEngine." + kind[0]) ?? Type.GetType(kind[0], true));
                if (component is ItemDrop itemDrop)
                    itemDrop.m_itemData.m_shared.m_itemType = Enum.Parse<ItemDrop.ItemData.ItemType>(kind[1]);
                if (component is MeshFilter filter)
                    filter.sharedMesh = new Mesh { name = name };
                if (component is Renderer renderer)
                    renderer.sharedMaterials = new[] { new Material { name = name, shader = new Shader { name = "Standard" } } };
            }
            return prefab;
        }

        public T LoadAsset<T>(string name) where T : Object => assets.TryGetValue(name, out Object asset) ? asset as T : null;
        public T[] LoadAllAssets<T>() where T : Object => assets.Values.OfType<T>().ToArray();
    }
}

namespace UnityEngine.SceneManagement
{
    public readonly struct Scene
    {
        private readonly bool valid;
        public Scene(bool valid) => this.valid = valid;
        public bool IsValid() => valid;
    }
}

namespace UnityEngine.Rendering
{
    public enum ShadowCastingMode { Off, On, TwoSided, ShadowsOnly }
    public enum LightProbeUsage { Off, BlendProbes, UseProxyVolume, CustomProvided }
}

namespace UnityEngine.Audio
{
    public class AudioMixerGroup : Object { }

    public class AudioMixer : Object
    {
        private readonly AudioMixerGroup[] groups;
        public AudioMixer(params AudioMixerGroup[] groups) => this.groups = groups;
        public AudioMixerGroup[] FindMatchingGroups(string subPath) => groups.Where(g => g.name.Contains(subPath)).ToArray();
    }
}
