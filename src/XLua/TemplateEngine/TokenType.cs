/*
 * Three token kinds that templates are split into: code, eval and text.
 */
namespace XLua.TemplateEngine
{
    public enum TokenType
    {
        Code,
        Eval,
        Text
    }
}
