// Marks a table row; StringTableLoader reads rows through it by reflection.
public interface PropertyInterface
{
}
