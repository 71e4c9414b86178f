/*
 * Stores a prioritized motion entry: a motion's address and name, together with a peripheral port,
 * a comparison type and an integer value to compare against. The Motion constructor copies only
 * the address and name, so the port stays None and the value stays 0 until they are set.
 */
using global::System;
using global::System.Collections.Generic;
using global::System.Text;

namespace LanraTro.Rcb4
{
    /// <summary>
    /// モーション優先クラス
    /// </summary>
    public class PriorityMotion
    {
        private string name = string.Empty;
        private Rcb4.PeripheralPorts port = Rcb4.PeripheralPorts.None;
        /// <summary>
        /// Not initialized, so it starts as the enum's zero value.
        /// </summary>
        private Command.CalcResultTypes compareType;
        private int _value;
        /// <summary>
        /// -1 indicates that no motion address has been assigned. It remains -1 when the
        /// parameterless constructor is used, for example during deserialization, until Address is
        /// set.
        /// </summary>
        private int address = -1;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PriorityMotion() { }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="mot">元になるモーション</param>
        public PriorityMotion(Motion mot)
        {
            this.address = mot.Address;
            this.name = mot.Name;
        }

        /// <summary>
        /// Name
        /// </summary>
        public string Name
        {
            set { this.name = value; }
            get { return this.name; }
        }

        /// <summary>
        /// Port
        /// </summary>
        public Rcb4.PeripheralPorts Port
        {
            set { this.port = value; }
            get { return this.port; }
        }

        /// <summary>
        /// CompareType
        /// </summary>
        public Command.CalcResultTypes CompareType
        {
            set { this.compareType = value; }
            get { return this.compareType; }
        }

        /// <summary>
        /// Value
        /// </summary>
        public int Value
        {
            set { this._value = value; }
            get { return this._value; }
        }

        /// <summary>
        /// Address
        /// </summary>
        public int Address
        {
            set { this.address = value; }
            get { return this.address; }
        }
    }
}
