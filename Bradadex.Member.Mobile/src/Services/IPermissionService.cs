/*
 * Each call is generic over a MAUI BasePermission type with a parameterless constructor. Besides
 * plain checking and requesting, one variant takes a primer callback that returns a boolean.
 */
using static Microsoft.Maui.ApplicationModel.Permissions;

namespace Bradadex.Member.Mobile.Services;

public interface IPermissionService
{
    Task<bool> IsGrantedAsync<TPermission>() where TPermission : BasePermission, new();
    Task<bool> ShouldRequestAsync<TPermission>() where TPermission : BasePermission, new();
    Task<bool> RequestAsync<TPermission>() where TPermission : BasePermission, new();
    Task<bool> RequestWithPrimerAsync<TPermission>(Func<Task<bool>> primer) where TPermission : BasePermission, new();
}
