# Stand-in do site de atualização do fabricante (stubs/, não faz parte do programa).
# Servidor https (http.server + ssl, só a biblioteca padrão do Python 3) em 127.0.0.1:443 que
# atende em /racecontrol-corridas-de-rua/updates/ os arquivos de uma pasta (version.txt,
# racecontrol.exe, mensagem.txt). Os arquivos são lidos a cada pedido: trocá-los muda a resposta.
# Iniciado por iniciar.sh, que cria o certificado de updates.example e o faz confiável.
import functools
import http.server
import ssl
import sys

PREFIXO = "/racecontrol-corridas-de-rua/updates/"


class Atualizacoes(http.server.SimpleHTTPRequestHandler):
    def translate_path(self, path):
        caminho = path.split("?", 1)[0].split("#", 1)[0]
        if not caminho.startswith(PREFIXO):
            return "/nonexistent"
        return super().translate_path("/" + caminho[len(PREFIXO):])

    def list_directory(self, path):
        self.send_error(404)
        return None


def main():
    pasta, certificado, chave = sys.argv[1], sys.argv[2], sys.argv[3]
    porta = int(sys.argv[4]) if len(sys.argv) > 4 else 443
    contexto = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER)
    contexto.load_cert_chain(certificado, chave)
    servidor = http.server.ThreadingHTTPServer(
        ("127.0.0.1", porta), functools.partial(Atualizacoes, directory=pasta))
    servidor.socket = contexto.wrap_socket(servidor.socket, server_side=True)
    servidor.serve_forever()


if __name__ == "__main__":
    main()
