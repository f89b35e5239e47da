/*
 * Pairs a permission name with a user id and an allowed flag under an int key. InitializeAsync
 * only defers to the base, so no field rules are added.
 */
using System.Threading.Tasks;
using Obmerio.Core.Dtos;

namespace Obmerio.ZalnoRen.Lite.Identity.Application.Contracts.Dtos
{
    public class UserPermissionDto: ValidatableDto<int>
    {
        private int userId;
        private string name;
        private bool isAllowed;

        public override Task InitializeAsync()
        {
            return base.InitializeAsync();
        }

        /// <summary>
        /// UserId has no rule, so zero or a negative value is accepted.
        /// </summary>
        public int UserId
        {
            get => userId;
            set => SetProperty(ref userId, value);
        }

        public string Name
        {
            get => name;
            set => SetProperty(ref name, value);
        }

        public bool IsAllowed
        {
            get => isAllowed;
            set => SetProperty(ref isAllowed, value);
        }
    }
}
