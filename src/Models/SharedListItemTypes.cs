using System;
using System.Collections.Generic;
using System.Linq;

namespace SyteRo.Models
{
    public class SFTContainerItem
    {
        /// <summary>
        /// Checkbox state for the list; not sent to any service.
        /// </summary>
        public bool Selected { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// Numeric SFT container ID, passed to every SFT call during migration.
        /// </summary>
        public Int64 ContainerID { get; set; }


    }

    public class DXOrgItem
    {
        public string Name { get; set; }
        public string PublicID { get; set; }
        public string HostName { get; set; }
        public string LogoUrl { get; set; }
    }

    public class DXStorageEndpointItem
    {
        public string Name { get; set; }
        public string PublicID { get; set; }
    }

    /// <summary>
    /// String fields default to empty rather than null, so a new instance is safe to bind and read.
    /// </summary>
    public class SFTContainerMetaData
    {
        public bool enabled { get; set; }
        public string name { get; set; } = String.Empty;
        public string description { get; set; } = String.Empty;
        /// <summary>
        /// Kept as one string here, while MigrationManifest keeps the lists as string lists.
        /// </summary>
        public string uploadNotificationList { get; set; } = String.Empty;
        public string downloadNotificationList { get; set; } = String.Empty;
        

    }

    /// <summary>
    /// Inherits Name, PublicID, HostName and LogoUrl from DXOrgItem.
    /// </summary>
    public class DXOrganizationMetaData : DXOrgItem
    {
        /// <summary>
        /// When false, a custom TTL in the manifest may be refused by the server.
        /// </summary>
        public bool allowCustomContainerDataTTL { get; set; }
        /// <summary>
        /// TTL values are in hours.
        /// </summary>
        public Int64 dataTTLHoursDefault { get; set; }
        public Int64 dataTTLHoursMax { get; set; }
    }

    

    /// <summary>
    /// Manifest for container migrations, to assist with migrating large
    /// number of containers or automating container migration at the SFT
    /// level (extended)
    /// </summary>
    public class MigrationManifest
    {
        //SFT and DX container information

        //Container Name and Description
        public string containerName { get; set; }
        public string containerDescription { get; set; }
       

        //Container status, if false means after it gets migrated it gets disabled, set false for testing, verifying
        public bool enableDXContainer { get; set; }

        //If true, indicates to copy the ACLs from the SFT container to DX container
        public bool copyACLs { get; set; }

        //If true, indicates to copy files from SFT container to DX container
        public bool copyData { get; set; }

        //If > 0 and useCustomDataTTL = true, it will set the hours to live on the container data blobs (uploaded DX blobs)
        //Note: this should only be done if the DX container has the default data ttl enabled or can set its own data ttl (account setting)
        public Int64 customDataTTL { get; set; }


        /// <summary>
        /// Determines if the newly migrated container should have a custom data TTL set after migration. The customDataTTL
        /// parameter will be used to determine how long it should be set for when this is set to true
        /// </summary>
        public bool useCustomDataTTL { get; set; }

        /// <summary>
        /// Not used for batch migrations, just set to -1, this is used in the UI for a drop down combo box to select the container that will be
        /// duplicated for the migration. 
        /// </summary>
        public Int64 selectedSFTContainerID { get; set; }

        /// <summary>
        /// The DX organization public ID to migrate migrate the container to
        /// </summary>
        public string selectedDXOrganizationPublicID { get; set; }

        /// <summary>
        /// The DX storage endpoint public ID that the new DX container will write its data to (files) 
        /// </summary>
        /// 
        public string selectedDXOrganizationStorageEndpointPublicID { get; set; }


        //If true, the migration will rename the IronBox SFT container after migration happens
        public bool renameSFTContainerAfterMigration { get; set; }

        //If renameSFTContainerAfterMigration = true, this is the new name of the IronBox SFT container it will be disabled
        //after the migration, the rename before occurs before migration so notification can be sent (if any) without having
        //container in a temporary "failed" state after migration
        public string newSFTContainerNameAfterMigration { get; set; }

        /// <summary>
        /// If true, indicates that after migration, the IronBox 1.0 container will be disabled
        /// </summary>
        public bool disableSFTContainerAfterMigration { get; set; }

        //If true, indicates that Easy Access will not only be migrated, but also forwarded to the new link (and thereby ending stage 2, stage 3 migration)
        public bool migrateAndForwardSFTEasyAccessToDX { get; set; }


        /// <summary>
        /// Initialized to empty lists so a manifest without recipients still sends empty lists.
        /// </summary>
        public List<String> uploadNotificationList { get; set; } = new List<string>();
        public List<String> downloadNotificationList { get; set; } = new List<string>();


    }
}
