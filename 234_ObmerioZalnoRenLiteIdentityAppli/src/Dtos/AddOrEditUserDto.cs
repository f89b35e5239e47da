/*
 * Holds the fields for creating or editing a user under a Guid key, and attaches validation to
 * them. InitializeAsync awaits the base setup first. It then builds an InlineValidator that
 * requires UserName and Password, and wraps that validator together with this instance in a
 * ValidatorService. Every property writes through SetProperty.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
using FluentValidation;
using Obmerio.Core.Dtos;

namespace Obmerio.ZalnoRen.Lite.Identity.Application.Contracts.Dtos
{
    public class AddOrEditUserDto : ValidatableDto<Guid>
    {
        private string userName;
        private string fullName;
        private string password;
        private DateTime? lastLoginDate;
        private bool isAll;
        private byte[] userPicture;

        public override async Task InitializeAsync()
        {
            await base.InitializeAsync();
            var validator = new InlineValidator<AddOrEditUserDto>();

            // NotEmpty rejects null, empty and whitespace-only strings. The message fills the
            // FieldCantBeNullOrEmpty entry of L with the field's own entry.
            validator.RuleFor(x => x.UserName).NotEmpty()
                .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["UserName"]));

            validator.RuleFor(x => x.Password).NotEmpty()
                .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["Password"]));
            ValidatorService = new ValidatorService<AddOrEditUserDto>(validator, this);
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
        /// <summary>
        /// NotMapped leaves IsAll out of Entity Framework's column mapping, and no rule checks it.
        /// </summary>
        [NotMapped]
        public bool IsAll
        {
            get => isAll;
            set => SetProperty(ref isAll, value);
        }
    }
}
