/*
 * Two node states with explicit codes: Collapse is zero and Toogle is one.
 */
namespace EasyTaskControl.Entidade
{
	public enum EstadoNode
	{
		Collapse		= 0,
		Toogle			= 1
	}
}
