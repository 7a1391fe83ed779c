/*
 * Skill item type: an ItemBase with no members of its own.
 */
using UnityEngine;

public class SkillItem : ItemBase
{

}
