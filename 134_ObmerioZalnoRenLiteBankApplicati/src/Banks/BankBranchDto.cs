/*
 * Holds one bank branch record, keyed by a Guid through ValidatableDto, with a parent bank id,
 * name, code, location, SWIFT code, manager, phone and active flag. Every setter stores through
 * SetProperty, and the class declares no validation rules of its own.
 */
using Obmerio.Core;
using Obmerio.Core.Dtos;
using System;

namespace Obmerio.ZalnoRen.Lite.Bank.Application.Contracts.Banks
{
    public class BankBranchDto : ValidatableDto<Guid>
    {
        private  Guid? bankId;
        public Guid? BankId
        {
            get { return bankId; }
            set { SetProperty(ref bankId, value); }
        }

        private string branchName;
        public string BranchName
        {
            get { return branchName; }
            // Trimmed on assignment, so " Central " is stored as "Central"; the ?. lets null pass
            // through as null instead of throwing, and the other trimmed setters work the same
            // way.
            set { SetProperty(ref branchName, value?.Trim()); }
        }

        private string branchCode;
        public string BranchCode
        {
            get { return branchCode; }
            set { SetProperty(ref branchCode, value?.Trim()); }
        }

        private string city;
        public string City
        {
            get { return city; }
            set { SetProperty(ref city, value?.Trim()); }
        }

        private string district;
        public string District
        {
            get { return district; }
            set { SetProperty(ref district, value?.Trim()); }
        }

        private string address;
        public string Address
        {
            get { return address; }
            // Unlike the other text fields, Address is not trimmed, so surrounding whitespace is
            // kept as given.
            set { SetProperty(ref address, value); }
        }

        private string swiftCode;
        public string SwiftCode
        {
            get { return swiftCode; }
            set { SetProperty(ref swiftCode, value?.Trim()); }
        }

        private string managerName;
        public string ManagerName
        {
            get { return managerName; }
            set { SetProperty(ref managerName, value?.Trim()); }
        }

        private string phoneNumber;
        public string PhoneNumber
        {
            get { return phoneNumber; }
            set { SetProperty(ref phoneNumber, value?.Trim()); }
        }

        /// <summary>
        /// Defaults to false, so a new branch is inactive until IsActive is set.
        /// </summary>
        private bool isActive;
        public bool IsActive
        {
            get { return isActive; }
            set { SetProperty(ref isActive, value); }
        }

    }
}
