/*
 * Applies a precomputed HP or MP change without attack rolls or state reactions. Parameters follow
 * ParamterType order: damage, critical flag, MP flag. The MP flag picks both the pool changed and
 * the number style shown.
 */
using System;
using UnityEngine;

public class EventOnlyDamage : DCEvent
{
    public enum ParamterType : int
    {
        ParamterType_Int_Damage = 0,    // 데미지      
        ParamterType_Bool_Critical, // 크리티컬 데미지 적용할 것인가?
        ParamterType_Bool_MP, // MP 데미지 적용할것인가??
    }

    Character m_Owner;
    public EventOnlyDamage(Character owner)
    {
        m_Owner = owner;
    }
    
    public override void DoEvent(Character subject, params object[] parameters)
    {
		if(WorldManager.Instance.StopFight)
			return;
        
		Vector3 vec = subject.rigidbody.transform.position;
        int vecY = (int)((subject.collider as CapsuleCollider).height * 0.3f * 10f); // 0% ~ 30% 까지
        vecY = UnityEngine.Random.Range(0, vecY);
        // Same height offset as the damage pipeline: for a 2.0 capsule the number appears 1.5 to
        // 2.0 above the body position.
        vec.y += ((subject.collider as CapsuleCollider).height - (vecY * 0.1f));

        int damage = (int)parameters[(int)ParamterType.ParamterType_Int_Damage];

        DamageNumberController imageNum = null;

        // Zero counts as damage; only a negative value uses the heal number styles.
        if (damage >= 0)
        {
            if ((bool)parameters[(int)ParamterType.ParamterType_Bool_MP] == true)   // MP 감소라면 MP 관련 DAmageNumber 
                imageNum = GameObjGenerator.Instance.generateMpImageNum();
            else
                imageNum = GameObjGenerator.Instance.generateImageNum(m_Owner, subject);
        }
        else
        {
            // 힐일경우.
            if ((bool)parameters[(int)ParamterType.ParamterType_Bool_MP] == true)   // MP 감소라면 MP 관련 DAmageNumber 
                imageNum = GameObjGenerator.Instance.generateMpHealImageNum();
            else
                imageNum = GameObjGenerator.Instance.generateHpHealImageNum();
        }

        // A negative value heals here: HPDamage caps HP at max, while MPDamage adds it to MP.
        if ((bool)parameters[(int)ParamterType.ParamterType_Bool_MP] == true)   // MP 감소라면 MP 관련 DAmageNumber 
            MPDamage(subject, damage);
        else
            HPDamage(subject, damage);

        if (imageNum != null)
            imageNum.SetNumber(damage, vec, (bool)parameters[(int)ParamterType.ParamterType_Bool_Critical]);
    }
}
