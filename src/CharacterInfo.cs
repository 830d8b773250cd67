/*
 * A character of the store: its name and its key, the catalogue's item id.
 */
public class CharacterInfo
{
	public string name;
	public string key;
}
