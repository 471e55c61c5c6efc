// Namespace WK.Core: importado pelos programas; ainda sem tipos que eles chamem.
namespace WK.Core
{
}
