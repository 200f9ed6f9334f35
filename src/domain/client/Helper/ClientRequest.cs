using MySqlConnector;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Linq;

namespace domain.client.Helper
{
    /// <summary>
    /// Runs each petition's stored procedure (its item "script") on one connection, with every
    /// other item as a parameter by name, and answers one ClientResponse per petition, in order.
    /// </summary>
    public class ClientRequest
    {
        public List<Petition> petitions { get; set; }

        public class Petition
        {
            public List<ItemPetition> items { get; set; }

            public class ItemPetition
            {
                public string name { get; set; }
                public object value { get; set; }
            }
        }

        public List<ClientResponse> Execute()
        {
            var responses = new List<ClientResponse>();
            using (var connection = new MySqlConnection(ConfigurationManager.ConnectionStrings["restaurant"].ConnectionString))
            {
                connection.Open();
                foreach (Petition petition in petitions)
                {
                    using (var command = new MySqlCommand { Connection = connection, CommandType = CommandType.StoredProcedure })
                    {
                        foreach (Petition.ItemPetition item in petition.items)
                        {
                            if (item.name == "script") command.CommandText = item.value.ToString();
                            else command.Parameters.AddWithValue(item.name, item.value);
                        }
                        var rows = new List<Dictionary<string, object>>();
                        using (var reader = command.ExecuteReader())
                            while (reader.Read())
                                rows.Add(Enumerable.Range(0, reader.FieldCount).ToDictionary(reader.GetName, reader.GetValue));
                        responses.Add(new ClientResponse { rows = rows });
                    }
                }
            }
            return responses;
        }
    }
}
