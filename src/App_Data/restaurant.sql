-- Schema read by the landing page (HomeController.Index): a user's level and the user's menu
-- options per module and company, in their order.
CREATE TABLE usuario (
  C_USUARIO VARCHAR(50) NOT NULL PRIMARY KEY,
  FLAG_CREADO_EMPRESA VARCHAR(1) NOT NULL
);

CREATE TABLE opcion_modulo (
  C_USUARIO VARCHAR(50) NOT NULL,
  C_MODULO VARCHAR(50) NOT NULL,
  C_EMPRESA VARCHAR(50) NOT NULL,
  ORDEN INT NOT NULL,
  ACCION_OPCION VARCHAR(200) NOT NULL,
  PRIMARY KEY (C_USUARIO, C_MODULO, C_EMPRESA, ORDEN)
);

CREATE PROCEDURE gbl_obtener_nivel_usuario(IN C_USUARIO VARCHAR(50))
  SELECT u.FLAG_CREADO_EMPRESA FROM usuario u WHERE u.C_USUARIO = C_USUARIO;

CREATE PROCEDURE gbl_obtener_opciones_modulo(IN CodUsuario VARCHAR(50), IN CodModulo VARCHAR(50), IN CodEmpresa VARCHAR(50))
  SELECT o.ACCION_OPCION FROM opcion_modulo o
  WHERE o.C_USUARIO = CodUsuario AND o.C_MODULO = CodModulo AND o.C_EMPRESA = CodEmpresa
  ORDER BY o.ORDEN;
