/*
 * Wraps the typeTest call, whose Response has one field for each JSON value kind plus a list of
 * each, so one reply exercises deserializing all of them.
 */
using UnityEngine;
using System.Collections.Generic;

namespace PL.Network{

	public class TestAPI : BaseAPI<TestAPI.Send,TestAPI.Response>{

		public TestAPI(Send send):base(send){}

		public override string APIName { 
			get{return "typeTest";}
			set{}
		}
		
		/// <summary>
		/// Send implements ISendAPI directly and has no members, so the data field serializes as an
		/// empty JSON object.
		/// </summary>
		public class Send : ISendAPI{ }

		public class Response : IResponseAPI {
			public bool boolType;
			public double floatType;
			public int intType;
			public string stringType;
			public TestObj objType;

			public List<bool> boolArrayType;
			public List<double> floatArrayType;
			public List<int> intArrayType;
			public List<string> stringArrayType;
			public List<TestObj> objArrayType;

		}

		public class TestObj{
			public string Test;
		}


	}
}
