// Stands in for KGF's message list, which only src/KGFIValidator.cs names.
public class KGFMessageList { }
