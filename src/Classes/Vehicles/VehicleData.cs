/*
 * Describes one vehicle as read from and written to a company's XML vehicles file. Optional
 * condition values are nullable and are written only when set, through XmlSerializer's
 * ShouldSerialize methods, so a missing element loads as null. The constructor supplies defaults
 * that remain for any element a file omits.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using Rage;
using RAGE_Transportation.Classes.Vehicles;
using RAGE_Transportation.Classes.BusLines;

namespace RAGE_Transportation.Classes.Vehicles
{
    [Serializable]
    public class VehicleData
    {
        [XmlElement(ElementName = "Model")]
        public string Model;
        /// <summary>
        /// Class name inside RAGE_Transportation.Classes.Vehicles that Vehicles creates the object
        /// from; "Bus", for example, gives the Bus type.
        /// </summary>
        [XmlElement(ElementName = "Class")]
        public string Class;
        [XmlElement(ElementName = "LicensePlate")]
        public string LicensePlate;
        [XmlElement(ElementName = "Spawn")]
        public SpawnPoint Spawn;
        [XmlElement(ElementName = "Health")]
        public int Health;
        [XmlElement(ElementName = "FuelTankHealth")]
        public float? FuelTankHealth;
        [XmlElement(ElementName = "EngineHealth")]
        public float? EngineHealth;
        [XmlElement(ElementName = "PrimaryColor", IsNullable = true)]
        public string PrimaryColor;
        [XmlElement(ElementName = "SecondaryColor")]
        public string SecondaryColor;
        /// <summary>
        /// Loaded into the VehBase mileage, which is kept in kilometers.
        /// </summary>
        [XmlElement(ElementName = "DistanceDriven")]
        public float DistanceDriven;
        /// <summary>
        /// Copied into VehBase.Class.
        /// </summary>
        [XmlElement(ElementName = "Tier")]
        public int Tier;
        [XmlArray(ElementName = "HandledLines")]
        [XmlArrayItem(ElementName = "LineType")]
        public List<BusLineType> HandledLines;
        [XmlElement(ElementName = "FuelLevel")]
        public float? FuelLevel;
        [XmlElement(ElementName = "RadioStation")]
        public RadioStation? RadioStation;
        [XmlElement(ElementName = "DirtLevel")]
        public float? DirtLevel;
        [XmlElement(ElementName = "PaintFadeLevel")]
        public float? PaintFadeLevel;
        /// <summary>
        /// Has no XmlElement attribute, so XmlSerializer uses the member name for the element.
        /// </summary>
        public List<Wheel> Wheels;

        public VehicleData()
        {
            Model = "";
            Class = "";
            LicensePlate = "";
            Spawn = SpawnPoint.Zero;
            Health = 1000;
            PrimaryColor = "White";
            SecondaryColor = "White";
            DistanceDriven = 0.0f;
        }

        /// <summary>
        /// XmlSerializer calls these by name, and a false result omits the element.
        /// </summary>
        public bool ShouldSerializeFuelTankHealth() => FuelTankHealth.HasValue;
        public bool ShouldSerializeEngineHealth() => EngineHealth.HasValue;
        public bool ShouldSerializeFuelLevel() => FuelLevel.HasValue;
        public bool ShouldSerializeRadioStation() => RadioStation.HasValue;
        public bool ShouldSerializeDirtLevel() => DirtLevel.HasValue;
        public bool ShouldSerializePaintFadeLevel() => PaintFadeLevel.HasValue;
    }
}
