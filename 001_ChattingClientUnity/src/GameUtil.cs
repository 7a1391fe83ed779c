using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

// Helpers shared by the screens.
public static class GameUtil
{
	// Label colour codes, written inside [..] of a label text.
	public const string DIFF_RED = "FF0000";
	public const string DIFF_GREEN = "00FF00";
	public const string COLOR_WHITE = "FFFFFF";

	public static readonly Color MYTEAM_GAUGE_COLOR = new Color(0f, 1f, 0f);
	public static readonly Color OTHERTEAM_GAUGE_COLOR = new Color(1f, 0f, 0f);

	// A critical hit deals this many times the damage; a glancing (evaded) hit this fraction.
	const float CRITICAL_DAMAGE_RATE = 1.5f;
	const float GLASS_DAMAGE_RATE = 0.5f;

	// Direction UIReposition lays the children out in; the CENTER kinds centre the line on the parent.
	public enum UISortType
	{
		LEFT,
		RIGHT,
		UP,
		DOWN,
		ROWCENTER,
		COLCENTER,
	}

	// The four corners of a plane across the camera's view.
	public struct ClipPlanePoints
	{
		public Vector3 UpperLeft;
		public Vector3 UpperRight;
		public Vector3 LowerLeft;
		public Vector3 LowerRight;
	}

	// A name longer than Main.NICKNAME_LENGTH is cut to that length; an empty one shows the uid.
	public static string GetNameLimited(string name, long uid = 0)
	{
		if (string.IsNullOrEmpty(name))
			return uid != 0 ? uid.ToString() : string.Empty;

		if (name.Length > Main.NICKNAME_LENGTH)
			return name.Substring(0, Main.NICKNAME_LENGTH) + "...";

		return name;
	}

	// Copies every field of source into the field of the same name and a fitting type in target,
	// through both class hierarchies up to the engine's own classes; the types may differ. A null
	// side copies nothing.
	public static void DeepCopy(object source, object target)
	{
		if (source == null || target == null)
			return;

		const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
		for (Type st = source.GetType(); IsCopied(st); st = st.BaseType)
		{
			foreach (FieldInfo sf in st.GetFields(flags))
			{
				for (Type tt = target.GetType(); IsCopied(tt); tt = tt.BaseType)
				{
					FieldInfo tf = tt.GetField(sf.Name, flags);
					if (tf == null)
						continue;
					if (!tf.IsInitOnly && tf.FieldType.IsAssignableFrom(sf.FieldType))
						tf.SetValue(target, sf.GetValue(source));
					break;
				}
			}
		}
	}

	#region text

	public static bool IsStringEmpty(string text)
	{
		return string.IsNullOrEmpty(text) || text.Trim().Length == 0;
	}

	// The amount, red when have is less than need. comma puts thousands separators in; showHave
	// prints what the player has instead of what is needed.
	public static string GetColorLabel<T>(T need, T have, bool comma = true, bool showHave = false) where T : IComparable
	{
		double value = Convert.ToDouble(showHave ? have : need);
		string text = value.ToString(comma ? "#,0.##" : "0.##");
		if (have.CompareTo(need) < 0)
			return string.Format("[{0}]{1}[-]", DIFF_RED, text);
		return text;
	}

	// The new value followed by the change against the current one: "135 (+15)", green up, red down.
	public static string GetPointDiffIntStr<T>(T newValue, T curValue) where T : IConvertible
	{
		return PointDiff(Convert.ToDouble(newValue), Convert.ToDouble(curValue), "#,0", string.Empty);
	}

	public static string GetPointDiffStr<T>(T newValue, T curValue) where T : IConvertible
	{
		return PointDiff(Convert.ToDouble(newValue), Convert.ToDouble(curValue), "0.##", "%");
	}

	public static string GetPointDiffStrNotPercent<T>(T newValue, T curValue) where T : IConvertible
	{
		return PointDiff(Convert.ToDouble(newValue), Convert.ToDouble(curValue), "0.##", string.Empty);
	}

	static string PointDiff(double newValue, double curValue, string format, string unit)
	{
		string text = newValue.ToString(format) + unit;
		double diff = newValue - curValue;
		if (diff > 0)
			return string.Format("{0} [{1}](+{2}{3})[-]", text, DIFF_GREEN, diff.ToString(format), unit);
		if (diff < 0)
			return string.Format("{0} [{1}](-{2}{3})[-]", text, DIFF_RED, (-diff).ToString(format), unit);
		return text;
	}

	// Seconds as h:mm:ss (hours keep counting past a day).
	public static string GetTimeStr(long seconds)
	{
		if (seconds < 0)
			seconds = 0;
		return string.Format("{0:D2}:{1:D2}:{2:D2}", seconds / 3600, seconds / 60 % 60, seconds % 60);
	}

	// Seconds with days split off: "7d 00:00:00"; under a day as GetTimeStr.
	public static string GetTimeStr2(double seconds)
	{
		long total = (long)Math.Max(0.0, seconds);
		if (total < 86400)
			return GetTimeStr(total);
		return string.Format("{0}d {1}", total / 86400, GetTimeStr(total % 86400));
	}

	public static string GetTimeStrMiliSec(long milliseconds)
	{
		return GetTimeStr(milliseconds / 1000);
	}

	#endregion

	#region time

	// A server time left (seconds) counted down from the moment it arrived (Time.realtimeSinceStartup
	// then); never below zero.
	public static double GetLeftTime(double leftTime, double sceneTime)
	{
		double left = leftTime - (Time.realtimeSinceStartup - sceneTime);
		return left > 0.0 ? left : 0.0;
	}

	// This device's offset from UTC in whole hours, sent to the server as the local time.
	public static int GetLocalUtc()
	{
		return TimeZoneInfo.Local.GetUtcOffset(DateTime.Now).Hours;
	}

	// True when the hour at another player's UTC offset lies in [minHour, maxHour].
	public static bool IsOtherUtcTime(int minHour, int maxHour, int otherUtc)
	{
		int hour = ((DateTime.UtcNow.Hour + otherUtc) % 24 + 24) % 24;
		return hour >= minHour && hour <= maxHour;
	}

	#endregion

	#region money

	// Checks the player can pay; if not, offers the matching shop (call runs when the offer is declined).
	public static bool CheckGameMomney(int gem, int gold, int key = 0, Callback call = null)
	{
		PKT_GetUserInfoResult info = cPacketManager.Instance.GetUserInfoResult();
		if (gem > 0 && info.Gem < gem)
		{
			IngamePlay.Instance.PopupGemShop(call);
			return false;
		}
		if (gold > 0 && info.Gold < gold)
		{
			IngamePlay.Instance.PopupGoldShop(call);
			return false;
		}
		// Keys are the hundreds of the luck point.
		if (key > 0 && info.UserInfo2Inven.LuckPoint / 100 < key)
			return false;
		return true;
	}

	// Activity (stamina tab) and energy cannot be bought past ACTIVITYENERGYMAX.
	public static bool CheckActivityEnergy(ShopItemProperty property, int buyCount)
	{
		PKT_GetUserInfoResult info = cPacketManager.Instance.GetUserInfoResult();
		int have;
		if (property.ShopTab == SHOPTAB_TYPE.STAMINA)
			have = info.UserInfo2Inven.Activity;
		else if (property.ShopTab == SHOPTAB_TYPE.ENERGY)
			have = info.UserInfo2Inven.Energy;
		else
			return true;

		int max = (int)GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.ACTIVITYENERGYMAX);
		long amount = (property.ItemCount + property.BonusCount) * (long)Math.Max(1, buyCount);
		if (have + amount >= max)
		{
			WindowManager.Instance.DoModal(ModalType.ModalType_LoginModalOKCancel,
				string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("MAXBUYFAIL").text, max), null, null, null);
			return false;
		}
		return true;
	}

	// Shows the item's gem or gold price; false when it has neither.
	public static bool SetMoneyComponent(UISprite icon, UILabel price, MasterItemsProperty property)
	{
		return SetPrice(icon, price, property.NeedGem, property.NeedGold);
	}

	public static void SetShopMoneyComponent(UISprite icon, UILabel price, ShopItemProperty property)
	{
		if (SetPrice(icon, price, property.NeedGem, property.NeedGold))
			return;
		// Bought for real money.
		icon.gameObject.SetActive(false);
		price.text = string.Format("${0:0.00}", property.NeedDollar);
	}

	static bool SetPrice(UISprite icon, UILabel price, long gem, long gold)
	{
		if (gem <= 0 && gold <= 0)
			return false;
		icon.gameObject.SetActive(true);
		icon.spriteName = gem > 0 ? "Icon_Gem" : "Icon_Gold";
		price.text = string.Format("{0:#,0}", gem > 0 ? gem : gold);
		return true;
	}

	#endregion

	#region tables

	// Skill ids are owner * 1000 + (slot + 1) * 100 + level.
	public static int GetSkillID(int owner, int slot, int level)
	{
		return owner * (int)SkillTable.SKILL_NUM_OWNER + (slot + 1) * SkillTable.SKILL_NUM_LEVEL + level;
	}

	public static int GetSkillLevel(int skillID)
	{
		return skillID % SkillTable.SKILL_NUM_LEVEL;
	}

	// The last unique item kind open at this level, ITEMTYPE_NORMAL before the first.
	public static e_ItemType GetOpenUniqueItemType(int level)
	{
		e_ItemType open = e_ItemType.ITEMTYPE_NORMAL;
		if (level >= (int)GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.UNIQUE_WEAPON_LEVEL))
			open = e_ItemType.ITEMTYPE_UNIQUE_WEAPON;
		if (level >= (int)GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.UNIQUE_ARMOR_LEVEL))
			open = e_ItemType.ITEMTYPE_UNIQUE_ARMOR;
		if (level >= (int)GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.UNIQUE_WING_LEVEL))
			open = e_ItemType.ITEMTYPE_UNIQUE_WING;
		if (level >= (int)GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.UNIQUE_PROTECT_LEVEL))
			open = e_ItemType.ITEMTYPE_UNIQUE_PROTECT;
		return open;
	}

	public static string GetStageIconName(int theme)
	{
		return string.Format("StageIcon{0:D2}", theme);
	}

	public static string GetClassIcon(int index)
	{
		CharacterProperty property = Table<CharacterTable, CharacterProperty>.GetProperty(index);
		return property == null ? string.Empty : property.IconName;
	}

	// "Character/Vhan" -> "Vhan": the last folder of a model's resource path names its animations.
	public static string GetAnimNameFromBaseFolder(string basefolder)
	{
		if (string.IsNullOrEmpty(basefolder))
			return string.Empty;
		return basefolder.Substring(basefolder.LastIndexOf('/') + 1);
	}

	#endregion

	#region battle

	// True with the given percent chance.
	public static bool GetRamdom(float percent)
	{
		return UnityEngine.Random.Range(0f, 100f) < percent;
	}

	// value raised by rate percent (negative lowers it).
	public static float GetDamageConditionRateValue(float value, float rate)
	{
		return value + value * (rate / 100f);
	}

	// Damage before chance: attack (times the skill's damage while in a skill) less what the defence
	// takes off, def / (def + Plus + att * AttackPer) * Per, then the target's taken-damage rate and the
	// pet battle rate.
	public static int GetDefaultDamage(Character attacker, Character target)
	{
		float att = attacker.AttPoint;
		if (attacker.InSkill && attacker.SkillDamage > 0f)
			att *= attacker.SkillDamage * attacker.BalanceSkillRate;

		float def = Mathf.Max(0f, target.DefPoint);
		float per = Variable(GrobalVariableTable.ValueType.Damage_Reduce_Rate_Per, 1f);
		float plus = Variable(GrobalVariableTable.ValueType.Damage_Reduce_Rate_Plus, 100f);
		float attPer = Variable(GrobalVariableTable.ValueType.Damage_Reduce_Rate_AttackPer, 0f);
		float total = def + plus + att * attPer;
		float reduce = total > 0f ? Mathf.Clamp01(def / total * per) : 0f;

		float damage = att * (1f - reduce);
		if (target.IsDamageAction(DamageAction.DAMAGE_RATE))
			damage = GetDamageConditionRateValue(damage, target.GetDamageConditonValue(DamageAction.DAMAGE_RATE));
		damage *= attacker.GetPetBattleDamageRate();
		return Mathf.Max(1, (int)damage);
	}

	// The damage the attacker's next hit is expected to do.
	public static int GetPreDamage(Character attacker, Character target)
	{
		return GetDefaultDamage(attacker, target);
	}

	// A hit: the default damage spread by DAMAGE_RANDOM_RATE, critical on the attacker's Critical
	// percent, glancing on the target's Agility (evasion) percent.
	public static int GetDamage(Character attacker, Character target, ref bool critical, ref bool glass)
	{
		float damage = GetDefaultDamage(attacker, target);
		float spread = Variable(GrobalVariableTable.ValueType.DAMAGE_RANDOM_RATE, 0f);
		if (spread > 0f)
			damage *= 1f + UnityEngine.Random.Range(-spread, spread);

		critical = GetRamdom(attacker.Critical);
		if (critical)
			damage *= CRITICAL_DAMAGE_RATE;
		glass = !critical && GetRamdom(target.Agility);
		if (glass)
			damage *= GLASS_DAMAGE_RATE;
		return Mathf.Max(1, (int)damage);
	}

	static float Variable(GrobalVariableTable.ValueType type, float missing)
	{
		float value = GrobalVariableTable.GetGrobalVariable(type);
		return value < 0f ? missing : value;
	}

	// Signed angle in degrees from dirA to dirB turning about axis.
	public static float AngleAroundAxis(Vector3 dirA, Vector3 dirB, Vector3 axis)
	{
		float axisSqr = Vector3.Dot(axis, axis);
		if (axisSqr > 0f)
		{
			dirA = dirA - axis * (Vector3.Dot(dirA, axis) / axisSqr);
			dirB = dirB - axis * (Vector3.Dot(dirB, axis) / axisSqr);
		}
		float angle = Vector3.Angle(dirA, dirB);
		return Vector3.Dot(axis, Vector3.Cross(dirA, dirB)) < 0f ? -angle : angle;
	}

	// Puts member in leader's party: a target named name at offset under the leader, which the
	// member's formation AI follows.
	public static void AddPartyFormation(Character leader, Character member, string name, Vector3 offset)
	{
		if (leader == null || member == null)
			return;

		Transform slot = leader.transform.Find(name);
		if (slot == null)
		{
			GameObject go = new GameObject(name);
			go.transform.parent = leader.transform;
			slot = go.transform;
		}
		slot.localPosition = offset;
		slot.localRotation = Quaternion.identity;

		Character target = slot.GetComponent<Character>();
		if (target == null)
		{
			target = slot.gameObject.AddComponent<Character>();
			target.IsSpawnTarget = true;
		}

		AIpartyFormationState state = member.Machine.GetState(StateGroupType.AI, StateType.AI_partyformation) as AIpartyFormationState;
		if (state == null)
			return;
		state.owner = member;
		state.partyleader = leader;
		state.target = target;
	}

	#endregion

	#region objects

	public static void SetGameObjectLayer(GameObject go, int layer)
	{
		if (go == null)
			return;
		go.layer = layer;
		Transform t = go.transform;
		for (int i = 0; i < t.childCount; ++i)
			SetGameObjectLayer(t.GetChild(i).gameObject, layer);
	}

	// My team on the character layers, the other team on the enemy layers with an outline.
	public static void SetGameObjectLayer(Character chr, bool myteam)
	{
		if (chr == null)
			return;
		SetGameObjectLayer(chr.gameObject, LayerMask.NameToLayer(myteam ? "CharacterLayer" : "EnemyLayer"));
		if (chr.AICombat != null)
			chr.AICombat.gameObject.layer = LayerMask.NameToLayer(myteam ? "RangeLayer" : "EnemyRangeLayer");
		if (!myteam)
			chr.SetOutLineShader();
	}

	// The first object named name under root (root itself included, inactive ones too).
	public static GameObject FindGameObject(GameObject root, string name)
	{
		if (root == null)
			return null;
		if (root.name == name)
			return root;
		Transform t = root.transform;
		for (int i = 0; i < t.childCount; ++i)
		{
			GameObject found = FindGameObject(t.GetChild(i).gameObject, name);
			if (found != null)
				return found;
		}
		return null;
	}

	public static void FindGameObjects(ref List<GameObject> found, GameObject root, string name)
	{
		if (root == null)
			return;
		if (found == null)
			found = new List<GameObject>();
		if (root.name == name)
			found.Add(root);
		Transform t = root.transform;
		for (int i = 0; i < t.childCount; ++i)
			FindGameObjects(ref found, t.GetChild(i).gameObject, name);
	}

	public static void EnableRender(GameObject go, bool enable)
	{
		if (go == null)
			return;
		foreach (Renderer r in go.GetComponentsInChildren<Renderer>(true))
			r.enabled = enable;
	}

	// Particle sizes do not follow the transform, so they are scaled by the object's world scale
	// (times scale) once it is placed.
	public static void SetParticleScale(GameObject go, float scale = 1f)
	{
		if (go == null)
			return;
		foreach (ParticleSystem ps in go.GetComponentsInChildren<ParticleSystem>(true))
			ps.startSize *= ps.transform.lossyScale.x * scale;
	}

	// An effect put under the UI root: its particles take the UI's scale.
	public static void SetHudScaleObject(GameObject go)
	{
		SetParticleScale(go);
	}

	// Sprites of a loaded prefab resized to their atlas pictures.
	public static void SetReplaceAtlasPerfectPixel(GameObject go)
	{
		if (go == null)
			return;
		foreach (UISprite sprite in go.GetComponentsInChildren<UISprite>(true))
			sprite.MakePixelPerfect();
	}

	// A box collider around the character's model so it can be picked in a UI view.
	public static void CreateBoxCollider(Character chr)
	{
		if (chr == null)
			return;
		Bounds bounds;
		if (!ModelBounds(chr, out bounds))
			return;
		BoxCollider box = chr.gameObject.GetComponent<BoxCollider>();
		if (box == null)
			box = chr.gameObject.AddComponent<BoxCollider>();
		Transform t = chr.transform;
		Vector3 scale = t.lossyScale;
		box.center = t.InverseTransformPoint(bounds.center);
		box.size = new Vector3(Div(bounds.size.x, scale.x), Div(bounds.size.y, scale.y), Div(bounds.size.z, scale.z));
		box.enabled = true;
	}

	// minOffset: how far the model's lowest point is above the character's origin (to set it down);
	// otherwise the model's height.
	public static float GetCharacterHeightMinMax(Character chr, bool minOffset)
	{
		Bounds bounds;
		if (chr == null || !ModelBounds(chr, out bounds))
			return 0f;
		return minOffset ? bounds.min.y - chr.transform.position.y : bounds.size.y;
	}

	static bool ModelBounds(Character chr, out Bounds bounds)
	{
		bounds = new Bounds();
		bool any = false;
		foreach (Renderer r in chr.gameObject.GetComponentsInChildren<Renderer>())
		{
			if (!(r is SkinnedMeshRenderer) && !(r is MeshRenderer))
				continue;
			Bounds b = r.bounds;
			if (!any)
				bounds = b;
			else
			{
				Vector3 min = Vector3.Min(bounds.min, b.min);
				Vector3 max = Vector3.Max(bounds.max, b.max);
				bounds = new Bounds((min + max) * 0.5f, max - min);
			}
			any = true;
		}
		return any;
	}

	static float Div(float a, float b)
	{
		return b == 0f ? a : a / b;
	}

	// A world point (height above it) on the 1280x720 UI, centre at the origin.
	public static Vector3 WordlToScreenPoint(Vector3 position, float height, Camera cam = null)
	{
		if (cam == null)
			cam = Camera.main;
		if (cam == null)
			return Vector3.zero;
		Vector3 screen = cam.WorldToScreenPoint(position + Vector3.up * height);
		return new Vector3(screen.x * (1280f / Screen.width) - 640f, screen.y * (720f / Screen.height) - 360f, 0f);
	}

	public static Vector3 WordlToScreenPoint(GameObject go, float height, Camera cam = null)
	{
		return WordlToScreenPoint(go.transform.position, height, cam);
	}

	// The corners of the main camera's near clip plane if the camera stood at position.
	public static ClipPlanePoints ClipPlaneAtFar(Vector3 position)
	{
		ClipPlanePoints points = new ClipPlanePoints();
		Camera cam = Camera.main;
		if (cam == null)
			return points;

		Quaternion rot = cam.transform.rotation;
		Vector3 forward = rot * Vector3.forward;
		Vector3 right = rot * Vector3.right;
		Vector3 up = rot * Vector3.up;
		float distance = cam.nearClipPlane;
		float halfHeight = Mathf.Tan(cam.fieldOfView * 0.5f * Mathf.Deg2Rad) * distance;
		float halfWidth = halfHeight * ((float)Screen.width / Mathf.Max(1, Screen.height));

		Vector3 centre = position + forward * distance;
		points.UpperLeft = centre - right * halfWidth + up * halfHeight;
		points.UpperRight = centre + right * halfWidth + up * halfHeight;
		points.LowerLeft = centre - right * halfWidth - up * halfHeight;
		points.LowerRight = centre + right * halfWidth - up * halfHeight;
		return points;
	}

	// A pet model for a preview under viewCamera (on its layer).
	public static Character CreatePetObject(PetInfo pet, GameObject viewCamera)
	{
		CharacterProperty property = Table<CharacterTable, CharacterProperty>.GetProperty(pet.PetIndex);
		if (property == null)
			return null;
		return GameObjGenerator.Instance.generateCharacterUICamera(pet, null, property, true,
			viewCamera.GetComponent<Camera>(), viewCamera.transform, viewCamera.layer);
	}

	// Swaps two objects' places, moving them over time seconds; onFinished runs once both are there.
	public static void SwapPosition(GameObject a, GameObject b, float time = 0f, EventDelegate onFinished = null)
	{
		Vector3 posA = a.transform.localPosition;
		Vector3 posB = b.transform.localPosition;
		if (time <= 0f)
		{
			a.transform.localPosition = posB;
			b.transform.localPosition = posA;
			if (onFinished != null)
				onFinished.Execute();
			return;
		}
		MoveTo(b, posB, posA, time, null);
		MoveTo(a, posA, posB, time, onFinished);
	}

	static void MoveTo(GameObject go, Vector3 from, Vector3 to, float time, EventDelegate onFinished)
	{
		TweenPosition tween = UITweener.Begin<TweenPosition>(go, time);
		tween.from = from;
		tween.to = to;
		tween.onFinished.Clear();
		if (onFinished != null)
			tween.onFinished.Add(onFinished);
	}

	#endregion

	#region layout

	public static void UIReposition(Transform parent, UISortType type, Vector3 offset, bool isSort, int maxPerLine = 0)
	{
		List<Transform> children = LayoutChildren(parent, isSort);
		List<Vector3> positions = Layout(children, type, offset, maxPerLine);
		for (int i = 0; i < children.Count; ++i)
			children[i].localPosition = positions[i];
	}

	// The positions UIReposition would give the active children, without moving them.
	public static List<Vector3> GetUIReposition(Transform parent, UISortType type, Vector3 offset, bool isSort, int maxPerLine)
	{
		return Layout(LayoutChildren(parent, isSort), type, offset, maxPerLine);
	}

	static List<Transform> LayoutChildren(Transform parent, bool isSort)
	{
		List<Transform> children = new List<Transform>();
		for (int i = 0; i < parent.childCount; ++i)
		{
			Transform child = parent.GetChild(i);
			if (child.gameObject.activeSelf)
				children.Add(child);
		}
		if (isSort)
			children.Sort((x, y) => string.CompareOrdinal(x.name, y.name));
		return children;
	}

	// Each child's widgets are placed edge to edge with offset between them along the sort
	// direction; after maxPerLine children (0: no limit) a new line starts beside the last one.
	static List<Vector3> Layout(List<Transform> children, UISortType type, Vector3 offset, int maxPerLine)
	{
		bool horizontal = type == UISortType.LEFT || type == UISortType.RIGHT || type == UISortType.ROWCENTER;
		float sign = (type == UISortType.LEFT || type == UISortType.DOWN || type == UISortType.COLCENTER) ? -1f : 1f;
		List<Vector3> positions = new List<Vector3>();
		float cursor = 0f, line = 0f, lineSize = 0f, length = 0f;
		int inLine = 0;

		foreach (Transform child in children)
		{
			if (maxPerLine > 0 && inLine == maxPerLine)
			{
				line += lineSize + (horizontal ? offset.y : offset.x);
				cursor = 0f;
				lineSize = 0f;
				inLine = 0;
			}
			Bounds b = NGUIMath.CalculateRelativeWidgetBounds(child);
			Vector3 pos = child.localPosition;
			float size = horizontal ? b.size.x : b.size.y;
			float low = horizontal ? b.min.x : b.min.y;
			float high = horizontal ? b.max.x : b.max.y;
			float along = sign > 0f ? cursor - low : -cursor - high;
			if (horizontal)
			{
				pos.x = along;
				if (maxPerLine > 0)
					pos.y = -line;
			}
			else
			{
				pos.y = along;
				if (maxPerLine > 0)
					pos.x = line;
			}
			positions.Add(pos);
			cursor += size + (horizontal ? offset.x : offset.y);
			length = Mathf.Max(length, cursor - (horizontal ? offset.x : offset.y));
			lineSize = Mathf.Max(lineSize, horizontal ? b.size.y : b.size.x);
			++inLine;
		}

		// The centred kinds move the whole run back by half its length.
		if (type == UISortType.ROWCENTER || type == UISortType.COLCENTER)
		{
			for (int i = 0; i < positions.Count; ++i)
			{
				Vector3 p = positions[i];
				if (horizontal)
					p.x -= length * 0.5f;
				else
					p.y += length * 0.5f;
				positions[i] = p;
			}
		}
		return positions;
	}

	// Sizes the background sprite to the widgets under target plus offset.
	public static void SetUIBGSize(UISprite background, Transform target, Vector2 offset)
	{
		if (background == null || target == null)
			return;
		Bounds b = NGUIMath.CalculateRelativeWidgetBounds(target);
		background.width = Mathf.CeilToInt(b.size.x + offset.x);
		background.height = Mathf.CeilToInt(b.size.y + offset.y);
	}

	#endregion

	// A copy of source that shares nothing mutable with it: objects, arrays and lists are copied all
	// the way down (engine objects and delegates stay shared).
	public static T DeepCopy<T>(T source)
	{
		return (T)Clone(source, new Dictionary<object, object>(ReferenceEqualityComparer.Instance));
	}

	static object Clone(object source, Dictionary<object, object> done)
	{
		if (source == null)
			return null;
		Type type = source.GetType();
		if (type.IsPrimitive || type.IsEnum || source is string || source is Delegate || source is UnityEngine.Object || source is Type)
			return source;
		if (!type.IsValueType && done.ContainsKey(source))
			return done[source];

		Array array = source as Array;
		if (array != null)
		{
			Array copyArray = (Array)array.Clone();
			done[source] = copyArray;
			if (!type.GetElementType().IsPrimitive)
			{
				for (int i = 0; i < array.Length; ++i)
					copyArray.SetValue(Clone(array.GetValue(i), done), i);
			}
			return copyArray;
		}

		object copy = System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(type);
		if (!type.IsValueType)
			done[source] = copy;
		const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
		for (Type t = type; t != null && t != typeof(object); t = t.BaseType)
		{
			foreach (FieldInfo f in t.GetFields(flags))
				f.SetValue(copy, Clone(f.GetValue(source), done));
		}
		return copy;
	}

	static bool IsCopied(Type type)
	{
		return type != null && type != typeof(object) && type.Assembly != typeof(UnityEngine.Object).Assembly;
	}
}
