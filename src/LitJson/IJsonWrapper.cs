/*
 * Declares a parameterless delegate that creates IJsonWrapper instances.
 */
namespace LitJson {
    public delegate IJsonWrapper WrapperFactory();
}
