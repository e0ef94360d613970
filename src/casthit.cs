/// <summary>
/// Groups an index, a distance and a name for one hit result.
/// </summary>
struct casthit
{
    public int index;
    public float distance;
    public string name;
}
