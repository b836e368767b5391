// Every page makes a JScript and calls no member of it; seven pages import TelriMex.Logic and use
// nothing from it.
public class JScript
{
}

namespace TelriMex.Logic
{
}
