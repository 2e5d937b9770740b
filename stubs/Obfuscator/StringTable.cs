// Stand-in for the obfuscator's hidden-string table: the strings stay hidden, every key answers "".
public class ynFk3YOgVNQVLvKWGG { public static class Q2HjVaGXd5OFsvPWHl { public static string oEwi09GOIx(int id) { return ""; } } }
