/*
 * Contract for validators: validar judges a string and getMensagemErro explains a failure.
 */
namespace QualeRo.Validacao
{
    public interface IValitador
    {
        bool validar(string valor);
        string getMensagemErro();
    }
}
