/*
 * Skill preview state that loads the PreviewSkill prefab under WindowManager's main panel, focuses
 * it on Enter, and removes it on Exit.
 */
using UnityEngine;

public class PreviewSkillState : GameState
{
	private int m_characterIndex;
	
	public int CharacterIndex { get { return m_characterIndex; } set { m_characterIndex = value; } }
	
	void Awake()
    {
        this.Statetype = StateType.Game_PreviewSkillState;
		UIPrefabsName = "GameSquence/PreviewSkill";
    }

    public override void Enter()
    {
		// Set before SetUIPrefabs, which uses it as the parent once and then clears it.
		TargetParent = WindowManager.Instance.MainPanel;
		SetUIPrefabs<PreViewSkillSequence>();

		this.AddWindowFocus();
    }

    public override void Exit()
    {
        WindowManager.Instance.FallBack();
        this.RemoveUIPrefabs();
    }
}
