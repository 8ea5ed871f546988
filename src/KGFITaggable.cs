/// <summary>
/// Anything taggable returns its tags as a string array.
/// </summary>
public interface KGFITaggable {
	string[] GetTags();
}
