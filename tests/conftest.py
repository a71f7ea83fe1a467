import os

import pytest
import requests

BASE = os.environ.get("SITE", "http://127.0.0.1:8080")


def get(session, path, **kw):
    return session.get(BASE + path, allow_redirects=False, **kw)


def post(session, path, **kw):
    return session.post(BASE + path, allow_redirects=False, **kw)


def redirected_to(response, path):
    return response.status_code == 302 and response.headers["Location"].lower().endswith(path.lower())


@pytest.fixture
def s():
    return requests.Session()
