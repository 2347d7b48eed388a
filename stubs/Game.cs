// Stand-in for the game: its classes (global namespace) with only the members the plug-in, the
// bundled ItemManager and the host call. Written from those callers; not the game's code. The
// patched methods are kept from inlining so the plug-in's Harmony patches run.
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using UnityEngine;
using UnityEngine.Audio;

public class Character : MonoBehaviour
{
    public ZNetView m_nview;
    public Rigidbody m_body;
    public Animator m_animator;
    public Transform m_eye;
    public float m_lastGroundTouch;
    public float m_maxAirAltitude = -10000f;
    public float m_health = 100f;
    public float m_waterLevel = -10000f;
    public bool m_attached;
    public float m_walkSpeed = 4f;
    public Vector3 m_moveDir;

    protected virtual void Awake()
    {
        m_nview = GetComponent<ZNetView>();
        m_body = GetComponent<Rigidbody>();
        m_animator = GetComponentInChildren<Animator>();
        m_eye = transform.Cast<Transform>().FirstOrDefault(t => t.name == "EyePos");
    }

    /// <summary>
    /// Ground here is only the active terrain's height with a 0.01 m margin; the game decides this
    /// from the body's contacts.
    /// </summary>
    public bool IsOnGround() => Terrain.activeTerrain && transform.position.y <= Terrain.activeTerrain.SampleHeight(transform.position) + 0.01f;
    public bool InWater() => transform.position.y < m_waterLevel;
    public bool IsAttached() => m_attached;
    public Vector3 GetVelocity() => m_body ? m_body.linearVelocity : Vector3.zero;

    /// <summary>The game's update of a character in the air: gravity pulls it down.</summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void UpdateFlying(float dt)
    {
        m_body.useGravity = true;
    }

    /// <summary>
    /// The character's part of the host's frame: on the ground it walks and takes fall damage past
    /// 4 m of fall; in the air it tracks the highest point and runs the flying update.
    /// </summary>
    public void FixedStep(float dt)
    {
        float y = transform.position.y;
        if (IsOnGround())
        {
            // Damage here is 10 per metre past 4 m, with no upper limit; the game scales a fall of
            // 4 to 20 m to 0 to 100 damage.
            if (m_maxAirAltitude - y > 4f)
                m_health -= (m_maxAirAltitude - y - 4f) * 10f;
            m_maxAirAltitude = y;
            m_lastGroundTouch = 0f;
            m_body.linearVelocity = new Vector3(m_moveDir.x * m_walkSpeed, m_body.linearVelocity.y, m_moveDir.z * m_walkSpeed);
            return;
        }
        m_lastGroundTouch += dt;
        m_maxAirAltitude = Mathf.Max(m_maxAirAltitude, y);
        UpdateFlying(dt);
    }
}

public class Player : Character
{
    public static Player m_localPlayer;
    private static readonly List<Player> s_players = new();

    public ItemDrop.ItemData m_rightItem;
    public ItemDrop.ItemData m_leftItem;
    public ItemDrop.ItemData m_utilityItem;
    public float m_stamina = 100f;
    public bool m_run, m_attack, m_attackHold, m_secondaryAttack, m_block, m_blockHold;
    private readonly Inventory m_inventory = new();
    private readonly Dictionary<string, string> m_knownTexts = new();

    protected override void Awake()
    {
        base.Awake();
        s_players.Add(this);
    }

    private void OnDestroy() => s_players.Remove(this);

    public static List<Player> GetAllPlayers() => s_players;
    public Inventory GetInventory() => m_inventory;
    public ItemDrop.ItemData GetRightItem() => m_rightItem;
    public ItemDrop.ItemData GetLeftItem() => m_leftItem;
    public float GetStamina() => m_stamina;
    public void UseStamina(float v) => m_stamina = Mathf.Max(0f, m_stamina - v);
    public void AddKnownText(string label, string text) => m_knownTexts[label] = text;
    public Dictionary<string, string> GetKnownTexts() => m_knownTexts;

    /// <summary>The game's per-frame player update; its own work is not rebuilt here.</summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Update() { }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void SetControls(Vector3 movedir, bool run, bool attack, bool attackHold, bool secondaryAttack, bool block, bool blockHold)
    {
        m_moveDir = movedir;
        m_run = run;
        m_attack = attack;
        m_attackHold = attackHold;
        m_secondaryAttack = secondaryAttack;
        m_block = block;
        m_blockHold = blockHold;
    }
}

public class Inventory
{
    private readonly List<ItemDrop.ItemData> m_inventory = new();
    public List<ItemDrop.ItemData> GetAllItems() => m_inventory;
}

public class ItemDrop : MonoBehaviour
{
    public ItemData m_itemData = new();

    public class ItemData
    {
        public SharedData m_shared = new();
        public GameObject m_dropPrefab;
        public bool m_equipped;

        public bool IsEquipable() => m_shared.m_itemType is not (ItemType.None or ItemType.Material);
        public ItemData Clone() => (ItemData)MemberwiseClone();

        public enum ItemType { None, Material, Shoulder }

        public class SharedData
        {
            public string m_name = "";
            public string m_description = "";
            public ItemType m_itemType;
        }
    }
}

public class ObjectDB : MonoBehaviour
{
    public static ObjectDB instance;
    public List<GameObject> m_items = new();
    public List<Recipe> m_recipes = new();

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Awake() => instance = this;

    public GameObject GetItemPrefab(string name) => m_items.FirstOrDefault(item => item.name == name);
}

public class Recipe : ScriptableObject
{
    public ItemDrop m_item;
    public int m_amount = 1;
    public CraftingStation m_craftingStation;
    public int m_minStationLevel = 1;
    public Piece.Requirement[] m_resources = new Piece.Requirement[0];
}

public class Piece : MonoBehaviour
{
    public class Requirement
    {
        public ItemDrop m_resItem;
        public int m_amount = 1;
    }
}

public class CraftingStation : MonoBehaviour
{
    public string m_name = "";
}

public class CharacterDrop : MonoBehaviour
{
    public List<Drop> m_drops = new();

    public class Drop
    {
        public GameObject m_prefab;
        public int m_amountMin = 1;
        public int m_amountMax = 1;
        public float m_chance = 1f;
        public bool m_levelMultiplier = true;
    }
}

public class ZNetScene : MonoBehaviour
{
    public static ZNetScene instance;
    public List<GameObject> m_prefabs = new();
    public Dictionary<ZDO, ZNetView> m_instances = new();
    private readonly Dictionary<string, GameObject> m_namedPrefabs = new();

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Awake()
    {
        instance = this;
        foreach (GameObject prefab in m_prefabs)
            m_namedPrefabs[prefab.name] = prefab;
    }

    public GameObject GetPrefab(string name) => m_namedPrefabs.TryGetValue(name, out GameObject prefab) ? prefab : null;

    /// <summary>Destroys the instances whose ZDO is in neither list (out of range).</summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void RemoveObjects(List<ZDO> currentNearObjects, List<ZDO> currentDistantObjects)
    {
        foreach (KeyValuePair<ZDO, ZNetView> entry in m_instances.ToList())
        {
            if (currentNearObjects.Contains(entry.Key) || currentDistantObjects.Contains(entry.Key))
                continue;
            Object.Destroy(entry.Value.gameObject);
            m_instances.Remove(entry.Key);
        }
    }
}

public class ZNetView : MonoBehaviour
{
    public ZDO m_zdo;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Awake()
    {
        m_zdo = new ZDO();
        if (ZNetScene.instance)
            ZNetScene.instance.m_instances[m_zdo] = this;
    }

    public bool IsValid() => m_zdo != null;
    public ZDO GetZDO() => m_zdo;
}

public readonly record struct ZDOID(long UserID, uint ID)
{
    public override string ToString() => $"{UserID}:{ID}";
}

public class ZDO
{
    private static uint s_nextId;
    public ZDOID m_uid = new(1, ++s_nextId);
    private readonly Dictionary<string, object> m_values = new();

    public void Set(string name, bool value) => m_values[name] = value;
    public void Set(string name, int value) => m_values[name] = value;
    public bool GetBool(string name, bool defaultValue = false) => m_values.TryGetValue(name, out object v) ? (bool)v : defaultValue;
    public int GetInt(string name, int defaultValue = 0) => m_values.TryGetValue(name, out object v) ? (int)v : defaultValue;
}

public class ZNet : MonoBehaviour
{
    public static ZNet instance;
    public List<PlayerInfo> m_players = new();

    private void Awake() => instance = this;

    public struct PlayerInfo { }
}

/// <summary>The game's input: the host says which buttons are held each frame.</summary>
public static class ZInput
{
    private static HashSet<string> s_held = new();
    private static HashSet<string> s_down = new();

    public static void SetHeld(params string[] buttons)
    {
        s_down = buttons.Where(b => !s_held.Contains(b)).ToHashSet();
        s_held = buttons.ToHashSet();
    }

    public static bool GetButton(string name) => s_held.Contains(name);
    public static bool GetButtonDown(string name) => s_down.Contains(name);
    /// <summary>
    /// Always 0 here; the game reads the gamepad's left stick.
    /// </summary>
    public static float GetJoyLeftStickY() => 0f;
}

public class ZoneSystem : MonoBehaviour
{
    public static ZoneSystem instance;

    private void Awake() => instance = this;

    public float GetGroundHeight(Vector3 p) => Terrain.activeTerrain ? Terrain.activeTerrain.SampleHeight(p) : 0f;
}

public class GameCamera : MonoBehaviour
{
    public static GameCamera instance;

    private void Awake() => instance = this;
}

public class AudioMan : MonoBehaviour
{
    public AudioMixer m_masterMixer;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Awake() { }
}
