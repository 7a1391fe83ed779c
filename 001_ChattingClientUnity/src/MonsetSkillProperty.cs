// A monster's (pet's) skill row; it has the columns of a character skill.
public class MonsetSkillProperty : SkillProperty
{
}
