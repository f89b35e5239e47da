/*
 * Carries a user's fields under an int key and applies the same rules as the add-or-edit DTO, but
 * has no IsAll flag. InitializeAsync awaits the base setup, then registers NotEmpty rules for
 * UserName and Password. It then hands the validator and this instance to a ValidatorService.
 */
using System;
using System.Threading.Tasks;
using FluentValidation;
using Obmerio.Core.Dtos;


namespace Obmerio.ZalnoRen.Lite.Identity.Application.Contracts.Dtos
{
    public class ListOfUserDto : ValidatableDto<int>
    {
        private string userName;
        private string fullName;
        private string password;
        private DateTime? lastLoginDate;
        private byte[] userPicture;

        public override async Task InitializeAsync()
        {
            await base.InitializeAsync();
            var validator = new InlineValidator<ListOfUserDto>();

            validator.RuleFor(x => x.UserName).NotEmpty()
                .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["UserName"]));

            validator.RuleFor(x => x.Password).NotEmpty()
                .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["Password"]));
            // This assignment happens only here, so these rules are in force only once
            // InitializeAsync has run.
            ValidatorService = new ValidatorService<ListOfUserDto>(validator, this);
        }

        public string UserName
        {
            get => userName;
            set => SetProperty(ref userName, value);
        }
        public string Password
        {
            get => password;
            set => SetProperty(ref password, value);
        }
        public string FullName
        {
            get => fullName;
            set => SetProperty(ref fullName, value);
        }
        /// <summary>
        /// UserPicture, FullName and LastLoginDate have no rules, and LastLoginDate may hold null.
        /// </summary>
        public byte[] UserPicture
        {
            get => userPicture;
            set => SetProperty(ref userPicture, value);
        }

        public DateTime? LastLoginDate
        {
            get => lastLoginDate;
            set => SetProperty(ref lastLoginDate, value);
        }
    }
}
